/*
 * Converts objects to and from JSON text through UTF-8 memory streams, handing the work to
 * jsonSerializerMain and jsonDeserializerMain, and declares two empty marker attributes.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API.Json
{
    public static class JsonSerializer
    {
        public static string Serialize<T>(T obj)
        {
            using (var m = new MemoryStream())
            {
                var jsonSerializer = new jsonSerializerMain();
                jsonSerializer.WriteObject(m, obj);
                // GetBuffer returns the whole backing array, including unused capacity left as
                // zero bytes; new char[1] holds one '\0', so TrimEnd strips that padding.
                return Encoding.UTF8.GetString(m.GetBuffer()).TrimEnd(new char[1]);
            }
        }

        public static T Deserialize<T>(string source) where T : new()
        {
            using (MemoryStream mMnetStreamIO = new MemoryStream(Encoding.UTF8.GetBytes(source)))
            {
                jsonDeserializerMain deserializer = new jsonDeserializerMain();
                return deserializer.ReadObject<T>(mMnetStreamIO);
            }
        }
    }
    
    /// <summary>
    /// Empty marker with no members; it only tags types.
    /// </summary>
    public class DataContractAttribute : Attribute
    {
        public DataContractAttribute()
        {
        }
    }
    
    public class DataMemberAttribute : Attribute
    {
        public DataMemberAttribute()
        {
        }
    }
}
