using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Xunit;

namespace MaintenanceTool.Tests.Screens
{
    public class ScreenTextTests
    {
        static readonly Dictionary<short, OpCode> OpCodesByValue = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);

        /// <summary>The (field, resource name) pairs a designer hands to ApplyResources, the names it reads with GetString and the controls it
        /// places in code ("@"), read from its IL.</summary>
        static IEnumerable<Tuple<FieldInfo, string>> ResourceReads(MethodInfo initializeComponent)
        {
            byte[] il = initializeComponent.GetMethodBody().GetILAsByteArray();
            Module module = initializeComponent.Module;
            FieldInfo lastField = null, fieldOfString = null, lastLoaded = null;
            string lastString = null;
            bool thisOfString = false, lastIsThis = false;
            for (int i = 0; i < il.Length;)
            {
                short value = il[i] == 0xFE ? (short)(0xFE00 | il[i + 1]) : il[i];
                OpCode op = OpCodesByValue[value];
                i += op.Size;
                int token = i + 4 <= il.Length ? BitConverter.ToInt32(il, i) : 0;
                if (op == OpCodes.Ldstr)
                {
                    lastString = module.ResolveString(token);
                    fieldOfString = lastField;
                    thisOfString = lastIsThis;
                }
                else if (op == OpCodes.Call || op == OpCodes.Callvirt)
                {
                    MethodBase called = module.ResolveMethod(token);
                    if (called.Name == "ApplyResources" && lastString != null && (fieldOfString != null || thisOfString)) yield return Tuple.Create(fieldOfString, lastString);
                    if (called.Name == "GetString" && lastString != null && lastString.EndsWith(".Text")) yield return Tuple.Create((FieldInfo)null, lastString.Substring(0, lastString.Length - 5));
                    // A control the designer places in code: "@" (the last field loaded is the control; its value is a new Point).
                    if ((called.Name == "set_Location" || called.Name == "set_Dock") && lastLoaded != null) yield return Tuple.Create(lastLoaded, "@");
                }
                lastField = op == OpCodes.Ldfld ? module.ResolveField(token) : null;
                lastLoaded = lastField ?? lastLoaded;
                lastIsThis = op == OpCodes.Ldarg_0;
                switch (op.OperandType)
                {
                    case OperandType.InlineNone: break;
                    case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: i += 1; break;
                    case OperandType.InlineVar: i += 2; break;
                    case OperandType.InlineI8: case OperandType.InlineR: i += 8; break;
                    case OperandType.InlineSwitch: i += 4 + 4 * BitConverter.ToInt32(il, i); break;
                    default: i += 4; break;
                }
            }
        }

        /// <summary>Controls that show a text of their own (not an image-only tool button, a separator or an input box).</summary>
        static bool ShowsText(Type type)
        {
            return typeof(ButtonBase).IsAssignableFrom(type) || typeof(System.Windows.Forms.Label).IsAssignableFrom(type) || typeof(GroupBox).IsAssignableFrom(type)
                || typeof(TabPage).IsAssignableFrom(type) || typeof(ToolStripMenuItem).IsAssignableFrom(type) || typeof(ToolStripLabel).IsAssignableFrom(type);
        }

        /// <summary>
        /// Every built screen whose designer reads its controls from its resources finds there a text for each control that
        /// shows one (buttons, labels, check boxes, group boxes, tab pages, menu items), unless the resources hide it, and a
        /// place for each control it places.
        /// </summary>
        /// <summary>A type whose fields name WPF types (the refrigerant-circuit view's models) does not load under Mono: it is no screen.</summary>
        private static bool IsControl(Type type)
        {
            try { return typeof(Control).IsAssignableFrom(type); }
            catch (TypeLoadException) { return false; }
        }

        static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(Descendants(control)));

        [Fact]
        public void EveryBuiltScreenHasATextAndAPlaceForEachControlItsDesignerReads()
        {
            Assembly program = typeof(MainProcess).Assembly;
            var missing = new List<string>();
            int screens = 0;
            Type[] types;
            try
            {
                types = program.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // The WPF parts (refrigerant-circuit view) don't load under Mono; every screen does.
                types = e.Types.Where(t => t != null).ToArray();
            }
            foreach (Type type in types.Where(t => IsControl(t)))
            {
                MethodInfo initialize = type.GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (program.GetManifestResourceInfo(type.FullName + ".resources") == null)
                {
                    continue;
                }
                if (initialize == null)
                {
                    // A control built only over its data (the monitor's IC grid, whose resources hold its unit titles) is no screen.
                    if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) continue;
                    // No designer to read: the screen sets up its controls in code and may name them only at run time
                    // (ApplyResources(control, control.Name)). It is checked as built: each of its buttons shows a text.
                    using (var built = (Control)Activator.CreateInstance(type, true))
                    {
                        missing.AddRange(Descendants(built).OfType<ButtonBase>().Where(button => button.Text.Length == 0).Select(button => type.Name + "." + button.Name + ".Text"));
                    }
                    continue;
                }
                screens++;
                var resources = new ComponentResourceManager(type);
                var reads = ResourceReads(initialize).Distinct().ToList();
                var placedInCode = reads.Where(read => read.Item2 == "@").Select(read => read.Item1).ToList();
                foreach (var read in reads.Where(read => read.Item2 != "@"))
                {
                    // A control placed from the resources (not a tab page, which its tab control places) finds its place there.
                    if (read.Item1 != null && typeof(Control).IsAssignableFrom(read.Item1.FieldType) && !typeof(TabPage).IsAssignableFrom(read.Item1.FieldType) && !placedInCode.Contains(read.Item1)
                        && resources.GetObject(read.Item2 + ".Location", CultureInfo.InvariantCulture) == null && resources.GetObject(read.Item2 + ".Dock", CultureInfo.InvariantCulture) == null)
                    {
                        missing.Add(type.Name + "." + read.Item2 + ".Location");
                    }
                    if (read.Item1 == null ? read.Item2 == "$this" && !typeof(Form).IsAssignableFrom(type) : !ShowsText(read.Item1.FieldType)) continue;
                    object visible = resources.GetObject(read.Item2 + ".Visible", CultureInfo.InvariantCulture);
                    if (visible is bool shown && !shown) continue;
                    if (string.IsNullOrEmpty(resources.GetString(read.Item2 + ".Text", CultureInfo.InvariantCulture)))
                    {
                        missing.Add(type.Name + "." + read.Item2 + ".Text");
                    }
                }
            }
            Assert.True(screens > 100, screens.ToString());
            Assert.True(missing.Count == 0, string.Join(" ", missing));
        }
    }
}
