/*
 * Loads UI text entries from an XML file beside the executable, or from an XML string in resources
 * if that fails, into one static list shared by all callers. Apply walks a control tree and sets
 * Text and Font on each control whose Name has an entry under the given form ID. Get runs the same
 * lookup for code that builds strings itself. Until Load runs the list is empty, so Apply changes
 * nothing and Get returns empty info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language
{
    public class LanguageManager
    {
        static List<language> LoadList;
        static LanguageManager()
        {
            LoadList = new List<language>();
        }

        public static void Load()
        {				
			Load(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Properties.Resources.languagefilename));
		}

		/// <summary>
		/// A failure opening or parsing the file, including a missing file, drops to the resource
		/// XML; a failure there is not caught and reaches the caller.
		/// </summary>
		public static void Load(string loadFilePath)
		{
            try
            {
                var serializer = new XmlSerializer(typeof(List<language>));

                using (StreamReader fileReader = new StreamReader(loadFilePath, Encoding.UTF8))
                {
                    // The whole list is replaced, never merged with earlier loads.
                    LoadList = (List<language>)serializer.Deserialize(fileReader);
                }

            }
            catch
            {
                string xmlString = Properties.Resources.defaultlanguage;
                var  serializer = new XmlSerializer(typeof(List<language>));

                using (StringReader fileReader = new StringReader(xmlString))
                {
                    LoadList = (List<language>)serializer.Deserialize(fileReader);
                }
            }
		}

        /// <summary>
        /// Recurses depth-first, each control before its children, so controls nested in panels or
        /// group boxes are reached; one formID covers the whole tree.
        /// </summary>
        public static void Apply(Control control, string formID)
        {
            CommonApply(control, formID);

            foreach (var childcontrol in control.Controls.OfType<Control>())
            {
                Apply(childcontrol, formID);
            }
        }

        static void CommonApply(Control control, string formID)
        {
            // Controls with no matching entry keep their current text and font.
            LanguageInfo info = Get2(formID, control.Name);
            if (info != null)
            {
                control.Text = info.Text;
                control.Font = info.GetFont(control.Font);
            }
        }

        public static LanguageInfo Get(string formID, string textID)
        {
            // When nothing matches, the caller gets an empty LanguageInfo whose Text is null.
            return Get2(formID, textID) ?? new LanguageInfo();
        }

        public static LanguageInfo Get(string formID, string textID, params object[] args)
        {
            LanguageInfo info = Get(formID, textID);
            // With "{0} units" and args 3 the text becomes "3 units"; with "{2}" and one argument
            // Format throws and the text stays unformatted.
            try
            {
                info.Text = String.Format(info.Text, args);
            }
            catch
            {
                //formatでエラーになる場合は、そのまま処理する。
            }
            return info;
        }

        /// <summary>
        /// Scans languages in file order and returns at the first text matching both IDs, or null.
        /// Font and size cascade from language to form to text, a later non-null value overriding
        /// an earlier one. As ret is reused, attributes from languages passed over also persist: a
        /// first language with font A and no match, then a match in a second with no font, yields
        /// font A.
        /// </summary>
        static LanguageInfo Get2(string formID, string textID)
        {
            LanguageInfo ret = new LanguageInfo();
            foreach (var language in LoadList)
            {
                ret.ApplyAttributes(language.Font, language.Size);
                foreach (var form in language.Forms.Where(a => (a.ID == formID)))
                {
                    ret.ApplyAttributes(form.Font, form.Size);
                    foreach (var text in form.Texts.Where(a => (a.ID == textID)))
                    {
                        ret.ApplyAttributes(text.Font, text.Size);
                        ret.Text = text.Value;
                        return ret;
                    }
                }
            }
            return null;
        }
    }

    public class LanguageInfo
    {
        public string FontName { get; internal set; }
        public string SizeStr { get; internal set; }
        public string Eng { get; internal set; }
        public string Text { get; internal set; }

        public void ApplyAttributes(string font, string size)
        {
            if (font != null)
            {
                this.FontName = font;
            }
            if (size != null)
            {
                this.SizeStr = size;
            }
        }

        public Font GetFont(Font baseFont)
        {
            string fontFamilyName = this.FontName ?? baseFont.Name;
            float size = baseFont.Size;
            float val;
            // A size such as "12" gives 12 points; one that fails to parse keeps the base size.
            if (this.SizeStr != null && float.TryParse(this.SizeStr, out val))
            {
                size = val;
            }

            // The inner font carries only family and size; wrapping it applies the base font's
            // style.
            return new Font(new Font(fontFamilyName, size), baseFont.Style);
        }
    }

    /// <summary>
    /// One language element: its form children become Forms, their lang children Texts, whose inner
    /// text is the displayed Value.
    /// </summary>
    public class language
    {
        [XmlAttribute("name")]
        public string ID { get; set; }

        [XmlAttribute("font")]
        public string Font { get; set; }

        [XmlAttribute("size")]
        public string Size { get; set; }

        [XmlElement("form")]
        public formInf[] Forms { get; set; }
    }

    public class formInf
    {
        [XmlAttribute("id")]
        public string ID { get; set; }

        [XmlAttribute("font")]
        public string Font { get; set; }

        [XmlAttribute("size")]
        public string Size { get; set; }

        [XmlElement("lang")]
        public textInf[] Texts { get; set; }
    }

    public class textInf
    {
        [XmlAttribute("id")]
        public string ID { get; set; }

        [XmlAttribute("font")]
        public string Font { get; set; }

        [XmlAttribute("size")]
        public string Size { get; set; }

        [XmlAttribute("eng")]
        public string Eng { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
