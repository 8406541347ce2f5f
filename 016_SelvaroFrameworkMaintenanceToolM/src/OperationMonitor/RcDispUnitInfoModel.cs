/*
 * Holds the data for one unit in a refrigerant circuit diagram, taken from a UnitAttribute or from
 * explicit values. CreateContents loads the unit's canvas from its template path and copies the
 * unit's address and connection settings into it. GetAreaName maps the attribute code to the area
 * whose "Pnl" panel RcDispModel.DrawContents puts the canvas in.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using RefrigerantCircuitDiagramLibrary;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
    /// <summary>
    /// 冷媒循環図上の個々のユニットに対する表示モデル
    /// 代表ユニットのRcDispModelが持つ
    /// </summary>
    public class RcDispUnitInfoModel
    {
        /// <summary>ユニットのアドレス</summary>
        public int Address { get; set; }

        /// <summary>代表ユニットのアドレス</summary>
        public int RepresentativeAdrs { get; set; }

        /// <summary>機器コード。UnitAttribute.cs=>AttributeCodesを参照 </summary>
        public int AttributeCode { get; set; }

        /// <summary>エリア名（UnitAttribute.csで定義されている)</summary>
        public string TableAttributeName { get; set; }

        /// <summary>コンテンツ定義ファイルへのパスを取得</summary>
        public string ContentFilePath { get; set; }

        /// <summary>ユニットの冷媒循環図コントロール</summary>
        public rcCanvas Content { get; set; }

        /// <summary>縦につなげたHBCが物理的に分かれているか</summary>
        public bool IsSeparateHBC { get; set; }

        /// <summary>冷媒循環図システムでの接続確認方法</summary>
        public eConnectionInfoCheckMethods ConnectionCheckMethod { get; set; } = eConnectionInfoCheckMethods.Address;
        /// <summary>IC機器アドレス</summary>
        public int? ConnectSvAddress { get; set; }

        /// <summary>IU/HUアドレスとその温度調機アドレスのリストの特殊辞書。IU/HUが8台よりも多い時使用する。</summary>
        public Dictionary<int?, List<int?>> ConnectionAdrs { get; set; }

        /// <summary>単独で使用されているかどうか</summary>
        public bool IsAloneCH { get; private set; }

        #region Constructor/Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="unitAttr">ユニットに関する情報</param>
        /// <param name="repUnitAddress">代表ユニットアドレス</param>
        public RcDispUnitInfoModel(
            UnitAttribute unitAttr,
            int repUnitAddress,
            string contentPath)
        {
            // Some values depend on the attribute subtype: for CH the pairing check, for IC the
            // connected address, for BC the connection data. Every other subtype keeps the
            // defaults.
            ContentFilePath = contentPath;
            RepresentativeAdrs = repUnitAddress;
            Address = unitAttr.Address;
            AttributeCode = unitAttr.AttributeCode;
            TableAttributeName = unitAttr.TableAttributeName;
            IsSeparateHBC = unitAttr.IsHbcVerticalSeparate();

            if (unitAttr is UnitAttributeCH)
            {
                var clAdr = ((UnitAttributeCH)unitAttr).PairedCLAddress;
                // True when the paired CL address is not among the connected units; e.g. paired CL
                // 52 with no unit 52 in the list makes the CH lone, so its area becomes "BC".
                IsAloneCH = !unitAttr.ConnectInfo.UnitList.Any(a => a.Address == clAdr);
            }
            if (unitAttr is UnitAttributeIC)
            {
                // Address of the first connected unit with attribute code 172, or null when there
                // is none.
                ConnectSvAddress = unitAttr.ConnectInfo.UnitList
                    .FirstOrDefault((a) => a.AttributeCode == 172)
                    ?.Address;
            }

            if (unitAttr is UnitAttributeBC)
            {
                UnitAttributeBC BCunitAttr = unitAttr as UnitAttributeBC;
                ConnectionAdrs = BCunitAttr.ConnectionAdrs;
                ConnectionCheckMethod = BCunitAttr.ConnectionCheckMethod;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="add">ユニットのアドレス</param>
        /// <param name="attr">機器コード</param>
        /// <param name="tblAttr">エリア</param>
        /// <param name="repUnitAddress">代表ユニットのアドレス</param>
        /// <param name="contentPath">冷媒サイクルコンテンツ定義URI</param>
        public RcDispUnitInfoModel(
            int add,
            int attr,
            string tblAttr,
            int repUnitAddress,
            string contentPath)
        {
            // This constructor leaves IsAloneCH and IsSeparateHBC false, ConnectSvAddress and
            // ConnectionAdrs null, and the check method at Address.
            ContentFilePath = contentPath;
            RepresentativeAdrs = repUnitAddress;
            Address = add;
            AttributeCode = attr;
            TableAttributeName = tblAttr;
        }

        #endregion

        #region Public...

        /// <summary>
        /// コンテンツ定義ファイルパスをもとにコントロールを作る
        /// </summary>
        public void CreateContents()
        {
            // The canvas is loaded without animation, LoadAnimationMaster2 is then called, and
            // this unit's values are copied onto it.
            Content = rcCanvas.LoadFromXaml(this.ContentFilePath, includeAnimation: false);
            Content.LoadAnimationMaster2();
            Content.Address = Address;
            Content.IsSeparateHBC = IsSeparateHBC;
            Content.ConnectSvAddress = ConnectSvAddress;
            Content.ConnectionAdrs = ConnectionAdrs;
            Content.ConnectionCheckMethod = ConnectionCheckMethod;
        }

        /// <summary>
        /// エリア名を取得
        /// 機器種別コードによっては、TBLのエリア名から手動で決める必要がある(OC系、CH)
        /// </summary>
        /// <returns>機器に対するエリア名</returns>
        public string GetAreaName()
        {
            // Codes not listed below, and OC names other than those handled, keep the table
            // attribute name unchanged.
            string areaName = this.TableAttributeName;

            // The int code is cast to AttributeCodes, so values without a case fall through to the
            // unchanged name.
            switch ((AttributeCodes)AttributeCode)
            {
                case AttributeCodes.OC:
                    #region OC系ユニット

                    // OC units with table name OCOSC_ (the monitor's OC/OS tables), OC-RH or OC-BH all
                    // go to the OU area. Any other OC name is kept as is.
                    if (this.TableAttributeName == "OCOSC_")    // HBCは外器扱い
                    {
                        areaName = "OU";
                    }

                    if (areaName == "OC-RH")
                    {
                        areaName = "OU";
                    }
                    else if (areaName == "OC-BH")
                    {
                        areaName = "OU";
                    }

                    #endregion
                    break;

                case AttributeCodes.CH:
                    #region CH

                    // A CH with no connected paired CL goes to the "BC" panel, otherwise to "CH".
                    areaName = (this.IsAloneCH ? "BC" : "CH");

                    #endregion
                    break;

                case AttributeCodes.CL:
                    #region CL

                    areaName = "BC";

                    #endregion
                    break;

                case AttributeCodes.BC:
                case AttributeCodes.BS:
                case AttributeCodes.HB:
                case AttributeCodes.HS:
                case AttributeCodes.HU:
                case AttributeCodes.SV:
                    #region BC, BS, HB, HS, HU, SV

                    // All six codes share the "BIC" area, so their canvases stack in one panel.
                    areaName = "BIC";

                    #endregion
                    break;
                case AttributeCodes.IC:
                    #region IC

                    // IC units go to the "CH" area, sharing that panel with non-lone CH units.
                    areaName = "CH";

                    #endregion
                    break;
            }

            return areaName;
        }

        #endregion
    }
}
