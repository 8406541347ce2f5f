/*
 * Builds a new DataContractJsonSerializer for the static type T on each call and writes or reads
 * JSON directly on the caller's stream.
 */
using System.IO;
using System.Runtime.Serialization.Json;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API.Json
{
    /// <summary>
    /// JSON書き込み（DataContractJsonSerializer による）
    /// </summary>
    public class jsonSerializerMain
    {
        public void WriteObject<T>(Stream stream, T obj)
        {
            // typeof(T) is the declared type, so the contract follows T rather than obj's runtime
            // type.
            new DataContractJsonSerializer(typeof(T)).WriteObject(stream, obj);
        }
    }

    /// <summary>
    /// JSON読み込み（DataContractJsonSerializer による）
    /// </summary>
    public class jsonDeserializerMain
    {
        public T ReadObject<T>(Stream stream)
        {
            return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
        }
    }
}
