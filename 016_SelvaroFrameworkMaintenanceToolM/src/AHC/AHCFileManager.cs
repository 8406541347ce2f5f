/*
 * Saves and loads the AHC initial setting file as a BinaryFormatter-serialized object array of
 * four entries: the selected version's name, the connection settings, the I/O port setting and the
 * I/O data list. Call SelectVersion first, because saving writes that name and loading accepts
 * only a file whose stored name matches it. GetFileVersion reads the stored name alone, so a
 * caller can pick the version to select. Failures come back as false or Unknown instead of as
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCMonitor;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    /// <summary>
    /// AHC初期設定ファイル(接続設定・I/O割付・I/Oデータ)の保存と読込。
    /// ファイルは版の名前と各設定をそのまま直列化したものです(元の形式はツリーにありません)。
    /// </summary>
    public class AHCFileManager
    {
        /// <summary>ファイルの版(SINGLE_2: 可変リモートIO設定、EXW151: 標準)</summary>
        public enum AHCFileVersion { Unknown, SINGLE_2, EXW151 }

        private AHCFileVersion version = AHCFileVersion.Unknown;

        public AHCFileManager SelectVersion(AHCFileVersion fileVersion)
        {
            version = fileVersion;
            return this;
        }

        /// <summary>選んだ版が設定モード(可変かどうか)に合うか</summary>
        public bool IsValidFile(bool isFlexible)
        {
            // SINGLE_2 is valid only when isFlexible is true and EXW151 only when it is false.
            // Unknown is never valid.
            return version != AHCFileVersion.Unknown && (version == AHCFileVersion.SINGLE_2) == isFlexible;
        }

        public AHCFileVersion GetFileVersion(string fileName)
        {
            try
            {
                // Any read, cast or parse failure, including a stored name that is not an enum
                // member, gives Unknown.
                return (AHCFileVersion)Enum.Parse(typeof(AHCFileVersion), (string)Read(fileName)[0]);
            }
            catch (Exception)
            {
                return AHCFileVersion.Unknown;
            }
        }

        public bool SaveAHCInitializeSettingFile(string fileName, List<ConnectionSettingModel> connectionSettingList, IOPortSettingModel ioPortSetting, List<RemoteIOTableModel> ioDataSettingList)
        {
            try
            {
                using (var stream = File.Create(fileName))
                {
                    // If no version was selected, the file stores "Unknown", and
                    // LoadAHCInitializeSettingFile then always rejects it.
                    new BinaryFormatter().Serialize(stream, new object[] { version.ToString(), connectionSettingList, ioPortSetting, ioDataSettingList });
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool LoadAHCInitializeSettingFile(string fileName, out List<ConnectionSettingModel> connectionSettingList, out IOPortSettingModel ioPortSetting, out List<RemoteIOTableModel> ioDataSettingList, out bool isSingle)
        {
            connectionSettingList = null;
            ioPortSetting = null;
            ioDataSettingList = null;
            // isSingle comes from the selected version, not from the file, and is set even when
            // loading fails.
            isSingle = version == AHCFileVersion.SINGLE_2;
            try
            {
                object[] data = Read(fileName);
                // A file saved as EXW151 and read while SINGLE_2 is selected fails here and
                // returns false.
                if ((string)data[0] != version.ToString() || version == AHCFileVersion.Unknown) return false;
                connectionSettingList = (List<ConnectionSettingModel>)data[1];
                ioPortSetting = (IOPortSettingModel)data[2];
                ioDataSettingList = (List<RemoteIOTableModel>)data[3];
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static object[] Read(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                // The whole file must deserialize as an object array; any other content throws,
                // and each caller catches that.
                return (object[])new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
