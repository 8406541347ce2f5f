/*
 * Carries one imported file's contents: the request ID it belongs to, the file name, and a list of
 * named data blocks, each held as a jagged array of strings.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public class ImportFileDataInfo
    {
        private string m_RequestID;
        public string RequestID { get => m_RequestID; set => m_RequestID = value; }

        private string m_FileName;
        public string FileName { get => m_FileName; set => m_FileName = value; }

        private List<DataInfo> m_DataInfoList;
        public List<DataInfo> DataInfoList { get => m_DataInfoList; set => m_DataInfoList = value; }

        /// <summary>
        /// ファイルから取り込むデータ情報クラス
        /// </summary>
        public class DataInfo
        {
            private string m_DataName;
            public string DataName { get => m_DataName; set => m_DataName = value; }

            /// <summary>
            /// Jagged array: each inner string array has its own length, so rows need not share a
            /// length.
            /// </summary>
            private string[][] m_DataList;
            public string[][] DataList { get => m_DataList; set => m_DataList = value; }
        }
    }
}
