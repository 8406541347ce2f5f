/*
 * Maps unit attributes to refrigerant-circuit diagram files kept under a RefrigerantCircuit folder
 * beside the executable. ModelList.csv rows become Item records, which match a unit either by a
 * unit-key pattern (optionally tied to the representative OC's factory code) or by a model-name
 * pattern. The public lookups share one lazily created row sequence, take the first matching row
 * (earlier CSV rows win), and turn its XAML name into a path under RcData, reporting whether that
 * file exists. For OC-coded units, the row's IcXamlName is tried first; otherwise the name may
 * gain BC/BS-based suffixes.
 */
using RefrigerantCircuitDiagramLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.MainteToolNetCommon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
    /// <summary>
    /// 冷媒システム回路図表示機能のライブラリ（グローバルクラス）
    /// </summary>
    public class RefrigerantCircuitLibrary
    {
        /// <summary>
        /// XamlExampleを格納しているディレクトリを取得します
        /// </summary>
        public static string RcDataDirectory;

        /// <summary>
        /// モデル名リストの下の識別用モデル名であるか判定用
        /// </summary>
        private static IEnumerable<RcXamlModelListLoader.Item> m_modelListCsvInfo;

        /// <summary>
        /// Resolves the data folder once, on first use of the class, as the executable's directory
        /// plus "RefrigerantCircuit"; every CSV and XML path below is built from it.
        /// </summary>
        static RefrigerantCircuitLibrary()
        {
            RcDataDirectory = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()), "RefrigerantCircuit");
        }

        /// <summary>
        /// Load is an iterator, so the stored sequence is lazy: each enumeration reopens the CSV
        /// with the RcDataDirectory current at that moment and builds new Item objects. A missing
        /// or unreadable file therefore fails at enumeration, not at assignment.
        /// </summary>
        private class RcXamlModelListLoader : CSVLoader
        {
            /// <summary>
            /// Column positions of the optional trailing CSV fields; columns 0 to 2 are required
            /// and are read by fixed index in Load.
            /// </summary>
            private const int IdentificationModelNameIndex = 3;
            private const int OcFactoryCodeIndex = 4;
            private const int IcXamlNameLIndex = 5;
            private const int IsAloneCHIndex = 6;

            public class Item
            {
                public string XamlName { get; set; }
                public string ModelName { get; set; }
                public string UnitKey { get; set; }
                public string IdentificationModelName { get; set; }
                /// <summary>
                /// Null means the row is not tied to a particular outdoor-unit factory code and
                /// matches any OC.
                /// </summary>
                public int? OcFactoryCode { get; set; }
                public string IcXamlName { get; set; }
                public bool IsAloneCH { get; set; }
                /// <summary>
                /// Lazily built pattern strings, cached per Item; because Load yields new Items on
                /// each pass, the cache lasts only for one enumeration.
                /// </summary>
                private string m_regexModelName;
                private string m_regexUnitKey;

                public bool IsMatchModelName(string chkTarget)
                {
                    // A blank target or a row without a model name never matches, so such rows can
                    // only match through IsMatchUnitKey.
                    if (string.IsNullOrWhiteSpace(chkTarget) || string.IsNullOrWhiteSpace(ModelName))
                    {
                        return false;
                    }
                    else
                    {
                        m_regexModelName = m_regexModelName ?? CreateRegexModelName(ModelName);
                        return Regex.IsMatch(chkTarget, m_regexModelName);
                    }
                }

                public bool IsMatchUnitKey(UnitAttribute unitAttr)
                {
                    var unitKey = GetUnitKey(unitAttr);
                    m_regexUnitKey = m_regexUnitKey ?? CreateRegexUnitKey(UnitKey);
                    // A row whose unit-key pattern comes out blank never matches by key.
                    if (string.IsNullOrWhiteSpace(m_regexUnitKey)) { return false; }
                    // Rows that carry an identification model name are excluded from key matching
                    // when the unit's type name is overridden by unit identification.
                    if (!string.IsNullOrWhiteSpace(IdentificationModelName) && unitAttr.IsOverrideTypeNameByUnitIdentification)
                    {
                        return false;
                    }
                    return Regex.IsMatch(unitKey, m_regexUnitKey);
                }

                public bool IsMatch(UnitAttribute unitAttr, UnitAttribute repOcUnit)
                {
                    // && binds tighter than ||, so a row matches when (the unit key matches and
                    // the OC factory code agrees) or the model name matches; a model-name match
                    // ignores the factory code entirely.
                    return IsMatchUnitKey(unitAttr) && isSameOC(repOcUnit.FactoryPlaceCode) || IsMatchModelName(unitAttr.UnitTypeName);
                    // Example: a row with OcFactoryCode 26 matches only when
                    // repOcUnit.FactoryPlaceCode is 26; a row with no code accepts any value.
                    bool isSameOC(int ocFacroryCode) => OcFactoryCode is null || OcFactoryCode == ocFacroryCode;
                }
            }

            public IEnumerable<Item> Load()
            {
                var csvPath = System.IO.Path.Combine(RcDataDirectory, "ModelList.csv");
                Load(csvPath);
                // ファイルの該当部分の取得
                foreach (string eachFilePath in GetCommentTrimedRows_StartToEnd(FileRows))
                {
                    string[] line = SplitByComma(eachFilePath);
                    // XAML名、型名、モデル名
                    if (line.Length < 3)
                    {
                        // Rows with fewer than three fields are skipped silently rather than
                        // reported.
                        continue;
                    }

                    var item = new Item
                    {
                        XamlName = TrimDoubleQuote(line[0]),
                        ModelName = TrimDoubleQuote(line[1]),
                        UnitKey = TrimDoubleQuote(line[2]),
                        IdentificationModelName = line.Length < IdentificationModelNameIndex + 1 ? "" : TrimDoubleQuote(line[IdentificationModelNameIndex]),
                    };
                    // Parsed as hexadecimal, so "1A" gives 26; a value that does not parse leaves
                    // OcFactoryCode null, which then matches any OC.
                    if (line.Length > OcFactoryCodeIndex && int.TryParse(TrimDoubleQuote(line[OcFactoryCodeIndex]), System.Globalization.NumberStyles.AllowHexSpecifier, null, out int ocFactoryCode))
                    {
                        item.OcFactoryCode = ocFactoryCode;
                    }

                    if (line.Length > IcXamlNameLIndex)
                    {
                        item.IcXamlName = TrimDoubleQuote(line[IcXamlNameLIndex]);
                    }

                    // Only the exact mark "○" in column 6 sets IsAloneCH; a missing column or any
                    // other text gives false.
                    item.IsAloneCH = line.Length > IsAloneCHIndex ? TrimDoubleQuote(line[IsAloneCHIndex]).Equals("○") : false;

                    yield return item;
                }

            }
        }

        /// <summary>
        /// 回路図表示対象となる室外機を判定します
        /// </summary>
        /// <param name="unit"><see cref="Units"/>が保持するUnitAttribute</param>
        /// <returns>回路図表示対象の場合はtrue、対象でない場合はfalseを返します</returns>
        public static bool IsTargetOutdoor(UnitAttribute unit)
        {
            // The checks run in order and the first true one wins; a unit that passes none is
            // accepted only in the MasterBC case below.
            if (unit.AttributeCode == (int)AttributeCodes.LossNay)
            {
                return true;
            }
            if (unit.IsPumyUnit())
            {
                return true;
            }
            if (unit.IsRAC_MSeries())
            {
                return true;
            }
            if (unit.IsRefrigerantCircuitRefrigeratorUnit())
            {
                return true;
            }

            eKisyuCodes[] ClassicR22kisyuCodes = {
                                                eKisyuCodes.OC_R410_R2,     //500形空冷R2
                                                eKisyuCodes.OC_R410_WR2,    //500形水冷R2
                                                eKisyuCodes.OC_R410_Y,      //500形空冷Y
                                                eKisyuCodes.OC_R410_WY,     //500形水冷Y
                                                eKisyuCodes.OC_R32_R2,      //1100形空冷R2
                                                eKisyuCodes.OC_R32_Y,       //1100形空冷Y
                                                eKisyuCodes.OC_R32_WR2,     //1100形水冷R2
                                                eKisyuCodes.OC_R32_WY       //1100形水冷Y
                                                };
            // Accepted only when the unit is a MasterBC and its KisyuCode, cast to eKisyuCodes, is
            // one of the eight listed codes.
            if (unit.AttributeCode == (int)AttributeCodes.MasterBC && ClassicR22kisyuCodes.Contains((eKisyuCodes)unit.KisyuCode))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// システム単位回路図（システム全体）のファイルのフルパスを取得します
        /// </summary>
        /// <param name="refAttr">回路図表示対象ユニット（参照元ユニット）</param>
        /// <param name="filePath">回路図を格納しているディレクトリのパス</param>
        /// <returns>取得に成功した場合はtrueを、失敗した場合はfalseを返します</returns>
        public static bool GetRcSystemContentFilePath(UnitAttribute refAttr, out string filePath)
        {
            // Assigned first so callers get an empty path when refAttr is null; past that point
            // the path is set even if the file is absent.
            filePath = "";

            if (refAttr == null)
            {
                return false;
            }

            try
            {
                // The system diagram is one fixed file for all units, so refAttr serves only as a
                // null check.
                filePath = System.IO.Path.Combine(RcDataDirectory, "RefrigerantCircuitData.xml");
                return System.IO.File.Exists(filePath);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 識別用モデル名のリストを取得します
        /// </summary>
        /// <param name="modelList">識別用モデル名のリスト</param>
        /// <returns>取得に成功した場合はtrueを、失敗した場合はfalseを返します</returns>
        public static bool GetIdentificationModelList(UnitAttribute refAttr, out List<string> modelList)
        {
            modelList = new List<string>();

            try
            {
                if (m_modelListCsvInfo == null)
                {
                    // Stores the lazy sequence; the CSV is actually read by the ToList below,
                    // inside this try, so read failures end up in the catch.
                    m_modelListCsvInfo = new RcXamlModelListLoader().Load();
                }

                // refAttr is passed as both target and representative OC, so the factory-code
                // check compares the row against the unit's own FactoryPlaceCode; only rows with
                // an identification model name are kept.
                modelList = m_modelListCsvInfo
                        .Where(c => !string.IsNullOrEmpty(c.IdentificationModelName) && c.IsMatch(refAttr, refAttr))
                        .Select(c => c.IdentificationModelName)
                        .ToList();
            }
            catch (Exception)
            {
                // On failure the out list is still the empty list created above.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 室外機単位回路図のファイルのフルパスを取得します
        /// </summary>
        /// <param name="targetUnit">回路図表示対象ユニット</param>
        /// <param name="repOcUnit">回路図表示対象ユニットが属する室外機の代表ユニット情報</param>
        /// <param name="systemUnits">回路図表示対象システムのシステム情報</param>
        /// <param name="filePath">回路図を格納しているディレクトリのパス</param>
        /// <returns>取得に成功した場合はtrueを、失敗した場合はfalseを返します</returns>
        public static bool GetRcUnitContentFilePath(UnitAttribute targetUnit, UnitAttribute repOcUnit, IEnumerable<UnitAttribute> systemUnits, out string filePath)
        {
            filePath = "";

            if (m_modelListCsvInfo == null)
            {
                m_modelListCsvInfo = new RcXamlModelListLoader().Load();
            }

            string xamlName = null;
            // For a non-RAC OC, the representative OC's row may name a file directly; when it
            // does, the row search and the special suffix rule below are both skipped.
            if (!targetUnit.IsRAC_MSeries() && targetUnit.AttributeCode == (int)AttributeCodes.OC)
            {
                TryGetIcXamlNameFromOcInfo(repOcUnit, out xamlName);
            }
            if (string.IsNullOrEmpty(xamlName))
            {
                RcXamlModelListLoader.Item item;
                if (targetUnit.IsOverrideTypeName)
                {
                    // With an overridden type name the row must also carry that exact name as its
                    // identification model name.
                    item = m_modelListCsvInfo
                        .FirstOrDefault(c => c.IsMatch(targetUnit, repOcUnit) &&
                                                c.IdentificationModelName == targetUnit.UnitTypeName);

                }
                else if (targetUnit.AttributeCode == (int)AttributeCodes.LossNay)
                {
                    // ロスナイは特定の決まった機種名しか現地付加できないため
                    // 現地付加あるかどうかだけ判定している。将来的に機種名を特定する必要が出てきたらその処理を足す。
                    // 将来性（ロスナイが他の形式に変わったときにエラーが出ないように、ロスナイの古い機種のみ特例パターンを作成している）
                    var clAdr = ((UnitAttributeCH)targetUnit).PairedCLAddress;
                    // True when the CH's paired CL address is not among the connected units; the
                    // row's IsAloneCH flag must agree. The cast assumes every LossNay target is a
                    // UnitAttributeCH.
                    var isAlone = !targetUnit.ConnectInfo.UnitList.Any(u => u.Address == clAdr);
                    item = m_modelListCsvInfo
                        .FirstOrDefault(c => c.IsMatch(targetUnit, repOcUnit) &&
                                                c.IsAloneCH == isAlone);
                }
                else
                {
                    // Any other unit takes the first matching row, so CSV order decides between
                    // overlapping patterns.
                    item = m_modelListCsvInfo
                    .FirstOrDefault(c => c.IsMatch(targetUnit, repOcUnit));
                }



                if (item == null)
                {
                    // No matching row means no diagram; filePath stays empty.
                    return false;
                }

                xamlName = item.XamlName;

                if (!targetUnit.IsRAC_MSeries() && targetUnit.AttributeCode == (int)AttributeCodes.OC)
                {
                    // May lengthen the name with BC/BS and position suffixes, or replace it with
                    // an empty string.
                    xamlName = AddIcXamNameBySpecialRule(targetUnit, systemUnits, xamlName);
                }
            }

            try
            {
                // Unlike the row search above, this step is wrapped so a path or IO exception
                // becomes false.
                filePath = getRcContentPath(xamlName);
                return System.IO.File.Exists(filePath);
            }
            catch
            {
                return false;
            }

        }

        private static IEnumerable<RcXamlModelListLoader.Item> ModelListCsvInfo
        {
            get
            {
                // Same lazy initialisation as the inline null checks in the other methods, written
                // as one expression.
                return m_modelListCsvInfo ?? (m_modelListCsvInfo = new RcXamlModelListLoader().Load());
            }
        }


        //KHM等
        private static string AddIcXamNameBySpecialRule(UnitAttribute targetUnit, IEnumerable<UnitAttribute> systemUnits, string icXamlName)
        {
            // Only UnitAttributeIC instances get a suffix; any other type keeps the name
            // unchanged.
            var unitAttrAsIC = targetUnit as UnitAttributeIC;
            if (unitAttrAsIC == null)
            {
                return icXamlName;
            }
            var bc = systemUnits.Where(c => c.AttributeCode == (int)AttributeCodes.BC).FirstOrDefault() as UnitAttributeBC;
            // Without a BC in the system, address-based connection checking is assumed.
            var checkMethod = bc?.ConnectionCheckMethod ?? eConnectionInfoCheckMethods.Address;
            if (checkMethod == eConnectionInfoCheckMethods.BranchNo)
            {
                // Branch-number checking ends here with an empty name, which throws away the name
                // found in the CSV.
                return string.Empty;
            }
            // Finds the address of the BC/BS this unit hangs from; when none is found, a fixed
            // suffix is appended and no position is worked out.
            var connectBcBsAddress = IBranchControllerExMethods.GetConnectedBcBsAddress(unitAttrAsIC.Address, systemUnits, checkMethod);
            if (connectBcBsAddress == null)
            {
                return icXamlName + "KHMベース未分かり";
            }
            var bcBs = systemUnits.FirstOrDefault(c => c.Address == connectBcBsAddress.Value);
            var specialString = "";
            // BSIDP and BSIVS add no infix; HU returns at once with "IHU"; any other type adds
            // "KHMB5-8", preceded by "KRP4AA54" when its KisyuCode is 17.
            switch ((AttributeCodes)bcBs.AttributeCode)
            {
                case AttributeCodes.BSIDP:
                case AttributeCodes.BSIVS:
                    specialString = "";
                    break;
                case AttributeCodes.HU:
                    return icXamlName + "IHU";
                default:
                    specialString = "";
                    if (bcBs.KisyuCode == 17)
                    {
                        specialString = "KRP4AA54";
                    }
                    specialString = $"{specialString}KHMB5-8";
                    break;
            }

            // Collects the ICs on the same BC/BS and branch number; this query runs again on each
            // of the Count, First and Last calls below.
            var sameBc = systemUnits.OfType<UnitAttributeIC>().Where(c => IBranchControllerExMethods.GetConnectedBcBsAddress(c.Address, systemUnits, checkMethod) == connectBcBsAddress && c.BranchNo == unitAttrAsIC.BranchNo);
            // With two or more on the branch, position follows system unit order: first gets "左",
            // last "右", the rest "中". Example: name "A", default BC/BS with KisyuCode 17, target
            // second of three gives "AKRP4AA54KHMB5-8中".
            if (sameBc.Count() >= 2)
            {
                if (sameBc.First() == targetUnit)
                {
                    return icXamlName + specialString + "左";
                }
                else if (sameBc.Last() == targetUnit)
                {
                    return icXamlName + specialString + "右";
                }
                else
                {
                    return icXamlName + specialString + "中";
                }
            }
            else
            {
                // A lone IC is told apart by port number: port 2 gets "上部", every other value
                // "下部".
                if (IBranchControllerExMethods.JudgeIcPortNumber(bcBs, unitAttrAsIC) == 2)
                {
                    return icXamlName + specialString + "上部";
                }
                else
                {
                    return icXamlName + specialString + "下部";
                }
            }

        }

        /// <summary>
        /// 指定XamlNameから回路図XAMLファイルをセットしているフルパスを取得します
        /// (xamlは指定されている名前のディレクトリから探します
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>回路図XAMLファイルパス</returns>
        public static string getRcContentPath(string fileName)
        {
            // Example: "Foo" becomes RcDataDirectory\RcData\Foo.xml; the name is used as given,
            // with no check that it is non-empty.
            return System.IO.Path.Combine(RcDataDirectory, System.IO.Path.Combine("RcData", string.Format(@"{0}.xml", fileName)));
        }

        public static bool TryGetIcXamlNameFromOcInfo(UnitAttribute repOcUnit, out string xamlName)
        {
            xamlName = null;

            if (m_modelListCsvInfo == null)
            {
                m_modelListCsvInfo = new RcXamlModelListLoader().Load();
            }

            // Only the first row matching the representative OC against itself is checked, so a
            // later row's IcXamlName is never used.
            var item = m_modelListCsvInfo
                .FirstOrDefault(c => c.IsMatch(repOcUnit, repOcUnit));

            if (item != null && !string.IsNullOrEmpty(item.IcXamlName))
            {
                xamlName = item.IcXamlName;
            }

            // True only when that first row supplies a non-empty IcXamlName.
            return xamlName != null;
        }

        public static IEnumerable<string> GetXamlNameByUnitKey(UnitAttribute unitAttr)
        {
            // Returns every row matched by unit key, ignoring OC factory codes; ToArray reads the
            // CSV at once instead of handing back a lazy query.
            return ModelListCsvInfo
                .Where(c => c.IsMatchUnitKey(unitAttr))
                .Select(c => c.XamlName)
                .ToArray();
        }

        public static IEnumerable<string> GetXamlNameByModelName(UnitAttribute unitAttr)
        {
            // Returns every row whose model-name pattern matches the unit's type name, in CSV
            // order.
            return ModelListCsvInfo
                .Where(c => c.IsMatchModelName(unitAttr.UnitTypeName))
                .Select(c => c.XamlName)
                .ToArray();
        }
    }
}
