/*
 * Saves and loads one setting file holding the display-format list and the I/O data list. Saving
 * serializes a three-element object array of version text and both lists; loading reverses it and
 * accepts the lists only when the first element equals FileVersion. Both methods turn every
 * exception into a false result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX
{
    /// <summary>
    /// FX設定ファイル(表示形式とI/Oデータ)の保存と読込。
    /// ファイルは版と両方の設定一覧をそのまま直列化したものです(元の形式はツリーにありません)。
    /// </summary>
    public class FXFileManager
    {
        /// <summary>設定ファイルの拡張子(小文字、点つき。画面の既定名 hcInit_日付.set)</summary>
        public const string Extension = ".set";

        /// <summary>ファイルの版</summary>
        private const string FileVersion = "FX1";

        /// <summary>表示形式の読込結果</summary>
        public enum ReadDisplayFormatErrorResult
        {
            None,
            FileError,
        }

        /// <summary>I/Oデータの読込結果</summary>
        public enum ReadIODataFileErrorResult
        {
            None,
            FileError,
            SpecVerError,
        }

        public bool SaveSettingFile(string fileName, List<FXDisplayFormatTable.Model> displayFormatList, List<FXIODataTable.Model> ioDataList)
        {
            try
            {
                // File.Create replaces an existing file at once, so a failure during Serialize can
                // leave a truncated file behind while the method returns false.
                using (var stream = File.Create(fileName))
                {
                    new BinaryFormatter().Serialize(stream, new object[] { FileVersion, displayFormatList, ioDataList });
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool LoadSettingFile(string fileName, out List<FXDisplayFormatTable.Model> displayFormatList, out ReadDisplayFormatErrorResult displayFormatResult,
            out List<FXIODataTable.Model> ioDataList, out ReadIODataFileErrorResult ioDataResult)
        {
            // Outputs are preset to null and FileError so every early return and caught exception
            // hands back the failure values; SpecVerError is never set here.
            displayFormatList = null;
            ioDataList = null;
            displayFormatResult = ReadDisplayFormatErrorResult.FileError;
            ioDataResult = ReadIODataFileErrorResult.FileError;
            try
            {
                object[] data;
                using (var stream = File.OpenRead(fileName))
                {
                    data = (object[])new BinaryFormatter().Deserialize(stream);
                }
                // A wrong element count or element type raises an exception that the catch turns
                // into false.
                if ((string)data[0] != FileVersion)
                {
                    return false;
                }
                displayFormatList = (List<FXDisplayFormatTable.Model>)data[1];
                ioDataList = (List<FXIODataTable.Model>)data[2];
                displayFormatResult = ReadDisplayFormatErrorResult.None;
                ioDataResult = ReadIODataFileErrorResult.None;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
