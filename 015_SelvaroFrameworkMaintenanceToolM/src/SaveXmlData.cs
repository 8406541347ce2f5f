/*
 * Reads and writes objects of an XML-serializable type as files in the entry assembly's folder,
 * swallowing every exception so a read yields null and a write gives no sign of failure.
 */
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public static class SaveXmlData
    {
        public static T ReadData<T>(string fileName) where T : class
        {
            T result = null;

            try
            {
                // Files are resolved beside the executable rather than the working directory, so
                // "a.xml" lands in the program's own folder.
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileName);
                if (File.Exists(path) == false)
                {
                    // A missing file returns null, the same result as an unreadable one, so
                    // callers cannot tell the two apart.
                    return result;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(T));        // シリアライザ
                using (StreamReader reader = new StreamReader(path))
                {
                    result = (T)serializer.Deserialize(reader);
                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        public static void SaveData<T>(T targetData, string fileName)
        {
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileName);

                XmlSerializer serializer = new XmlSerializer(typeof(T));        // シリアライザ
                // Passing false overwrites any existing file instead of appending to it.
                using (StreamWriter writer = new StreamWriter(path, false))
                {
                    serializer.Serialize(writer, targetData);
                    writer.Flush();
                }
            }
            catch
            {
                return;
            }

            return;

        }

    }
}
