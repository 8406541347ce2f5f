/*
 * Writes a stored monitoring record to a comma-delimited text file in the encoding named by
 * CommonMnet.CSTR_SJIS. The constructor builds an offline library for the request ID. Run loads
 * the units into it through SystemInfo.Load, writes a title line and then one block per unit. It
 * reinitializes the offline unit manager before loading and again in a finally block, so the
 * loaded units are dropped even when writing fails. Column text comes from MainFormLib, and
 * _convertTable chooses which individual columns appear.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;

using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// システム情報をテキスト形式に変換するクラス
    /// 
    /// 利用例：
    /// TextConvertSystemInfo tcsi = new TextConvertSystemInfo(_mtNetPack, requestID);
    /// tcsi.Run(@"c:\test.txt");
    /// </summary>
    public class TextConvertSystemInfo
    {
        private MainteToolNetLibrary _mtNetPack;
        private MainteToolNetLibrary _offlineMtNetPack;
        private MainFormLib _mainLib;

        public string RequestID { get; private set; }

        /// <summary>
        /// Selects and orders the individual info columns. As listed it takes columns 0 to 7 in
        /// order, and the indirect lines below fill positions 2 and 3 of this range.
        /// </summary>
        private readonly List<int> _convertTable = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7 };

        public TextConvertSystemInfo(MainteToolNetLibrary mtNetPack, string requestID)
        {
            this.RequestID = requestID;
            this._mtNetPack = mtNetPack;
            // Run loads into this offline library, and ConvertToUnitAttribute reads the units back
            // from it.
            _offlineMtNetPack = OperationMonitorLibrary.CreateMtNetLibraryOffline(_mtNetPack, requestID);
            _mainLib = new MainFormLib(_mtNetPack);
        }

        /// <summary>
        /// テキストファイルを作成する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public void Run(string filePath)
        {
            // Bound to the offline library so that Load fills that library's unit manager.
            var sysInfo = new SystemInfo(_offlineMtNetPack);

            try
            {
                // ロードしたUnitInfoは不要なので破棄する
                _offlineMtNetPack.InitializeUnitInfoManager();
                var unitInfos = new List<Database.UnitInfoModel>();
                // Load replaces the empty list with the rows it read, one per stored unit.
                sysInfo.Load(RequestID, out unitInfos);

                // FileMode.Create truncates an existing file, and disposing the writer closes it.
                using (var writer = new StreamWriter(File.Open(filePath, FileMode.Create), Encoding.GetEncoding(CommonMnet.CSTR_SJIS)))
                {
                    // 単体情報
                    writer.WriteLine(CreateIndividualInfoTitleLine(_convertTable));

                    // インダイレクトも含めた情報
                    foreach (var unitAttribute in unitInfos.Select(ConvertToUnitAttribute))
                    {
                        // A unit's entry spans several lines when the unit has indirect units.
                        writer.WriteLine(CreateUnitInfoLine(unitAttribute, _convertTable));
                    }
                }
            }
            finally
            {
                // 読み込んだ情報は破棄する
                _offlineMtNetPack.InitializeUnitInfoManager();
            }

        }

        /// <summary>
        /// 単体情報文字列生成
        /// </summary>
        /// <param name="convTable"></param>
        /// <returns></returns>
        private string CreateIndividualInfoTitleLine(IEnumerable<int> convTable)
        {
            var infos = _mainLib.GetIndividualInfoTitle();
            var inInfos = _mainLib.GetIndirectInfoTitle();
            // The title ends with the third indirect title, after the selected columns, in the
            // same position as the final value on each indirect line.
            return string.Join(CommaDelimitedStrUtil.CommaStr, convTable.Select(i => infos[i])) + CommaDelimitedStrUtil.CommaStr
                   + inInfos[2];
        }

        /// <summary>
        /// ユニット情報文字列生成
        /// </summary>
        /// <param name="unitAttribute"></param>
        /// <param name="convTable"></param>
        /// <returns></returns>
        private string CreateUnitInfoLine(UnitAttribute unitAttribute,ICollection<int> convTable )
        {
            var infos = _mainLib.GetIndividualInfo(unitAttribute);
            // Each indirect entry is read at indexes 0, 1 and 2: the first two go into columns 2
            // and 3, and the third goes into the final column.
            var inInfos = _mainLib.GetIndirectInfo(unitAttribute);
            //単体情報ライン
            string line = string.Join(CommaDelimitedStrUtil.CommaStr, convTable.Select(l => infos[l])) + CommaDelimitedStrUtil.CommaStr;
            //管理ユニット情報の数だけライン追加
            foreach (string[] ins in inInfos)
            {
                line += Environment.NewLine;
                for (int i = 0; i < convTable.Count(); i++)
                {
                    // With eight columns and entries A, B, C, an indirect line reads ,,A,B,,,,,C:
                    // eight commas, with C under the title's last column.
                    if (i == 2) line += ins[0];
                    else if (i == 3) line += ins[1];

                    line += CommaDelimitedStrUtil.CommaStr;
                }
                
                line += ins[2];
            }
            return line;
        }
        
        /// <summary>
        /// ユニット属性情報を再生成する
        /// </summary>
        /// <param name="unitModel"></param>
        /// <returns></returns>
        private UnitAttribute ConvertToUnitAttribute(Database.UnitInfoModel unitModel)
        {
            //アドレス指定でオフライン情報としてロードしてるのに
            //失敗してる可能性は考えてない
            return _offlineMtNetPack.UnitAttributeInfo[unitModel.UnitAdrs];
        }
    }
}
