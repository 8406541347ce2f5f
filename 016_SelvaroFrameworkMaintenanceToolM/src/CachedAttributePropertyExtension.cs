/*
 * Caches the attribute list of each reflected property, grouped under a key object that the caller
 * supplies, so that repeated attribute lookups read a stored array instead of asking reflection
 * again. AsAttributeCachedProperty finds or creates the list for the key, wraps only the
 * properties it has not seen yet, and returns the wrappers in input order; GetAttribute then
 * searches those wrappers by property name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public static class CachedAttributePropertyExtension
    {
        public static IEnumerable<CachedAttributePropertyInfo> AsAttributeCachedProperty(this IEnumerable<PropertyInfo> props, object key)
        {
            List<CachedAttributePropertyInfo> cache;
            // The table holds a list only while its key object is alive elsewhere, and it compares
            // keys by reference, so two equal but distinct key objects get separate lists.
            if (!_propCache.TryGetValue(key, out cache))
            {
                cache = new List<CachedAttributePropertyInfo>();
                _propCache.Add(key, cache);
            }

            foreach (var p in props)
            {
                var prop = p;
                if (!cache.Any(e => e.Prop.Equals(prop)))
                    cache.Add(new CachedAttributePropertyInfo(prop));
            }

            // Each input property maps to the one wrapper stored for it, and the result is built
            // into an array so that enumerating it later does not repeat the search.
            return props.Select(e => cache.First(x => x.Prop.Equals(e))).ToArray();
        }

        public static T GetAttribute<T>(this IEnumerable<CachedAttributePropertyInfo> props, string propName) where T : System.Attribute
        {
            var prop = props.FirstOrDefault(e => e.Prop.Name == propName);
            // Null when no wrapped property has that name; if several share the name, only the
            // first is used.
            if (prop == null) return default(T);
            var atr = prop.GetAttribute<T>();
            return (atr == null) ? null : atr;
        }

        private static ConditionalWeakTable<object, List<CachedAttributePropertyInfo>> _propCache
                            = new ConditionalWeakTable<object, List<CachedAttributePropertyInfo>>();

    }

    public class CachedAttributePropertyInfo
    {
        public PropertyInfo Prop { get; private set; }
        private System.Attribute[] _cache;
        public CachedAttributePropertyInfo(PropertyInfo p)
        {
            Prop = p;
            // Inherited attributes are included, and reflection is queried only here, once per
            // wrapper.
            _cache = System.Attribute.GetCustomAttributes(p, typeof(System.Attribute), true).OfType<System.Attribute>().ToArray();
        }

        public IEnumerable<T> GetAttributes<T>() where T : System.Attribute => _cache.OfType<T>();

        public T GetAttribute<T>() where T : System.Attribute => GetAttributes<T>().FirstOrDefault();
    }

}
