/*
 * Fills a TR unit's attribute object with model, version, connection, function and power data,
 * either from data the library already holds or by polling the unit. On a G50 connection where the
 * unit's address equals MonManager.SelfMnetAddress, nothing is polled. In that case the model and
 * version come from G50SystemData and are mapped to attribute codes through UnitAttributeTR's
 * model checks. Otherwise one batch of requests is sent through MultiPolling, and each reply is
 * read back by its position in the batch. Each path ends by calling SetIndividualComplete.
 */
using System;
using Microsoft.VisualBasic;

using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommandsGenerator;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer;
using Mnet = Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室外機情報取得インターフェース （機種大分類：ＴＲ）
    /// </summary>
    internal class IndividualMonitorTR : IndividualMonitorBase, IIndividualMonitor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a"></param>
        internal IndividualMonitorTR(UnitAttribute a) : base(a) { }

        /// <summary>
        /// 室外機の簡易情報取得処理　<Basic>
        /// </summary>
        public void IndividualMonitorSimple()
        {
            // Simple mode refreshes only the power status and then records completion as Simple.
            this.UpdateUnitPowerStatus(RcvMax._18);
            this.UnitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);
        }

        /// <summary>
        /// 自己軸の電源状態を更新するメソッド
        /// </summary>
        public override void UpdateUnitPowerStatus()
        {
            // On a G50 connection, the unit at the library's own address gets no power request.
            // Every other unit defers to the base implementation.
            if ((this.UnitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50) &&
                (this.UnitAtr.Address == this.UnitAtr.MainteToolNetLibrary.MonManager.SelfMnetAddress))
            {
                return;
            }
            else
            {
                base.UpdateUnitPowerStatus();
            }
        }
        
        /// <summary>
        /// 室外機の詳細情報取得処理
        /// </summary>
        /// <param name="monitorMode">個別監視モード</param>
        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            // 単一親機の場合は自己機の情報を監視せずにアドレス空間から得られる情報を取得する
            if ((this.UnitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50) &&
                (this.UnitAtr.Address == this.UnitAtr.MainteToolNetLibrary.MonManager.SelfMnetAddress))
            {
                // This cast throws InvalidCastException if UnitAtr is not a UnitAttributeTR.
                var atr = (UnitAttributeTR)this.UnitAtr;
                string model = this.UnitAtr.MainteToolNetLibrary.G50SystemData.Model;
                // Conversion.Val reads the leading number of the version text and returns 0 when
                // there is none. Multiplying by 100 and truncating to int turns "2.5" into 250.
                int pver = (int)(Conversion.Val(this.UnitAtr.MainteToolNetLibrary.G50SystemData.Version) * 100);
                // PadRight appends '0' until the text is six characters long, so a formatted "250"
                // would become "250000"; longer text is left unchanged.
                string ver = pver.ToString(Mnet.yu.ezd()).PadRight(6, '0');
                atr.ModelName = model;
                atr.Version = ver;
                // モデルが判定できない場合は何もしない
                if (atr.IsG50(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 1, 255);
                }
                else if (atr.IsNewGB50(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 1, 255);
                    this.UnitAtr.SetUnitInformation(1, 4, ver, "", "", "");
                }
                else if (atr.IsEC(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 2, 2);
                    this.UnitAtr.SetUnitInformation(1, 4, ver, "", "", "");

                }
                else if (atr.IsAG150(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 1, 255);
                }
                else if (atr.IsEB50(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 3, 2);
                    // The first argument is the type code, the same slot the polling path fills
                    // with type_code. A model equal to MODEL_EB50J, for instance, gives 61.
                    this.UnitAtr.SetUnitInformation(atr.GetAttributeEB50(model), 4, ver, "", "", "");
                }
                else if (atr.IsAE200(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 4, 2);
                    this.UnitAtr.SetUnitInformation(atr.GetAttributeAE200(model), 4, ver, "", "", "");
                }
                else if (atr.IsAE50(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 5, 2);
                    // With 5 above and a type code of 20–23 from GetAttributeAE50, IsAE50() later
                    // answers true. The EW50 branch also passes 5 and is told apart only by its
                    // 70–73 codes.
                    this.UnitAtr.SetUnitInformation(atr.GetAttributeAE50(model), 4, ver, "", "", "");
                }
                else if (atr.IsEW50(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 5, 2);
                    this.UnitAtr.SetUnitInformation(atr.GetAttributeEW50(model), 4, ver, "", "", "");
                }
                else if (atr.IsMCC50(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 6, 2);
                    this.UnitAtr.SetUnitInformation(atr.GetAttributeMCC50(model), 4, ver, "", "", "");
                }
                else if (UnitAttributeTR.IsAEC400(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 4, 2);
                    // This branch shares 4 with the AE200 branch; the 30–34 type code is what
                    // makes IsAE200() exclude the unit.
                    this.UnitAtr.SetUnitInformation(atr.GetAttributeAEC400(model), 4, ver, "", "", "");
                }
                else if (UnitAttributeTR.IsEWC50(model))
                {
                    this.UnitAtr.SetUnitAttributeCode(this.UnitAtr.Address, 17, 4, 2);
                    this.UnitAtr.SetUnitInformation(atr.GetAttributeEWC50(model), 4, ver, "", "", "");
                }

                // ユニットタイプ名称を取得
                this.UnitAtr.SetUnitTypeName(this.UnitAtr.GetKisyuLabel());

                // In this branch a Simple request is recorded as Normal, since the attribute data
                // has just been set rather than only the power status.
                if (monitorMode == IndividualMonitorMode.Simple)
                {
                    monitorMode = IndividualMonitorMode.Normal;
                }

                this.UnitAtr.SetIndividualComplete(monitorMode);
                return;
            }

            // Because the self-address check runs first, a Simple request for that unit never
            // reaches IndividualMonitorSimple.
            if (monitorMode == IndividualMonitorMode.Simple)
            {
                this.IndividualMonitorSimple();
                return;
            }

            // Starts as a new object so that SetConnectInfo receives a value even when no
            // connection reply arrives.
            ConnectInfo c_info = new ConnectInfo();

            int adr = this.UnitAtr.Address;
            CommandSet a_set = new CommandSet();

            a_set.Add(KisyuIdMonReq(adr));

            // In this mode the connection info is fetched separately and a dummy request takes its
            // slot. That keeps the function-identify request at index 2 and the power request at
            // index 3 in both modes.
            if (this.UnitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
            {
                IndividualMonitorConnectInfo(out c_info, RcvMax._18);
                a_set.Add(DummyMonReq());
            }
            else
            {
                a_set.Add(ConnectInfoMonReq(adr, RcvMax._18));
            }
            a_set.Add(MtFunctionIdentifyMonReq(adr));

            var sp_info = PowerStatusMonReq(adr);
            a_set.Add(sp_info);

            // Results are read by position, in the order the requests were added: 0 type, 1
            // connection, 2 function identify, 3 power.
            CommandSet r_set = MultiPolling(a_set);

            // The power status is taken from the request object sp_info kept before polling, not
            // looked up in r_set.
            this.SetUnitPowerStatus(sp_info);

            // Without a reply to the type request, the type, version and model values set earlier
            // stay in place.
            if (r_set[0].ResponseCommands.Count > 0)
            {
                int type_code, kisyu_code, factory_code;
                string model, ver, sub_ver;
                TypeMonSCRes(r_set[0].ResponseCommands[0], this.UnitAtr.AttributeCode,
                    out type_code, out ver, out sub_ver, out kisyu_code, out factory_code, out model);
                this.UnitAtr.SetUnitInformation(type_code, factory_code, ver, sub_ver, "", model);
            }

            if (r_set[1].ResponseCommands.Count > 0)
            {
                ConnectInfoMonRes(r_set[1], out c_info);
            }

            this.UnitAtr.SetConnectInfo(c_info);

            // If the function-identify request gets no reply, this default-constructed model is
            // used, so HasUnitIdentificationFunction keeps its default value.
            FunctionIdentifyMonResModel too = new FunctionIdentifyMonResModel();

            if (r_set[2].HasResponse())
            {
                FunctionIdentifyMonRes(r_set[2].ResponseCommands[0],
                    this.UnitAtr.AttributeCode,
                    this.UnitAtr.KisyuCode,
                    this.UnitAtr.TypeCode,
                    this.UnitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice,
                    out too);
            }

            this.UnitAtr.MonitorUnitIdentificationInfo(too.HasUnitIdentificationFunction, monitorMode);

            // A type name that is already set is kept; only a null or empty name is filled from
            // GetKisyuLabel().
            if (String.IsNullOrEmpty(this.UnitAtr.UnitTypeName))
            {
                this.UnitAtr.SetUnitTypeName(this.UnitAtr.GetKisyuLabel());
            }
            this.UnitAtr.SetIndividualComplete(monitorMode);
        }
    }
}
