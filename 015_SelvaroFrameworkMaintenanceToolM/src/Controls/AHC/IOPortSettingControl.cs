/*
 * A Windows Forms user control for editing I/O port assignments, with one IOPortControl row per
 * port laid out in AI, DI, EI, DO, EO and AO groups. Initialize must run after construction: it
 * gives each row its type and fills the six row lists, whose order fixes how rows map to model
 * list indexes. SetIOPortSetting pushes a model into the rows, and the IOPortSetting getter
 * rebuilds a model from them. The eight shared AI/DI rows are routed by the IsAI flag list: each
 * one yields one AI entry and one DI entry, with a NotUse filler on the side it does not use. The
 * expansion-module radio buttons store their choice in the shared DIAIFlagSetting object and
 * switch IsItemEnabled across the EI, AO and EO rows.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCMonitor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    public class IOPortSettingControl : UserControl
    {

        /// <summary>
        /// Flag model shared by the getter, SetIOPortSetting and the radio handler. After
        /// SetIOPortSetting it is the caller's own DIAIFlagSetting object, so later radio clicks
        /// and getter calls write into that object.
        /// </summary>
        private IOPortSettingModel.DIAIFlagSettingModel DIAIFlagSetting { get; set; }

        /// <summary>
        /// IOポートコントロールオブジェクト
        /// AIリスト
        /// </summary>
        private List<IOPortControl> IOPortControlAIList { get; set; }

        /// <summary>
        /// IOポートコントロールオブジェクト
        /// DIリスト
        /// </summary>
        private List<IOPortControl> IOPortControlDIList { get; set; }

        /// <summary>
        /// IOポートコントロールオブジェクト
        /// EIリスト
        /// </summary>
        private List<IOPortControl> IOPortControlEIList { get; set; }

        /// <summary>
        /// IOポートコントロールオブジェクト
        /// DOリスト
        /// </summary>
        private List<IOPortControl> IOPortControlDOList { get; set; }


        /// <summary>
        /// IOポートコントロールオブジェクト
        /// EOリスト
        /// </summary>
        private List<IOPortControl> IOPortControlEOList { get; set; }

        /// <summary>
        /// IOポートコントロールオブジェクト
        /// AOリスト
        /// </summary>
        private List<IOPortControl> IOPortControlAOList { get; set; }

        /// <summary>
        /// IOポート設定
        /// </summary>
        public IOPortSettingModel IOPortSetting
        {
            // Builds a new model on every read. It holds eight AI entries, fifteen DI entries
            // (eight shared rows, then DI1–DI7), and one entry per EI, DO, EO and AO row. That
            // layout is exactly what SetIOPortSetting indexes into.
            get
            {
                IOPortSettingModel iOPortSetting = new IOPortSettingModel();
                iOPortSetting.DIAIFlagSetting = new IOPortSettingModel.DIAIFlagSettingModel();
                iOPortSetting.AISettingList = new List<IOPortSettingModel.PortSettingModel>();
                iOPortSetting.DISettingList = new List<IOPortSettingModel.PortSettingModel>();
                iOPortSetting.EISettingList = new List<IOPortSettingModel.PortSettingModel>();
                iOPortSetting.DOSettingList = new List<IOPortSettingModel.PortSettingModel>();
                iOPortSetting.EOSettingList = new List<IOPortSettingModel.PortSettingModel>();
                iOPortSetting.AOSettingList = new List<IOPortSettingModel.PortSettingModel>();

                // Replaces the flag object created just above with the control's own field, so the
                // returned model and this control share one flag object. Each read of this
                // property therefore rebuilds the field's IsAI list.
                iOPortSetting.DIAIFlagSetting = DIAIFlagSetting;

                iOPortSetting.DIAIFlagSetting.IsAI = new List<bool>();
                // For each shared row, one entry goes to AISettingList and one to DISettingList,
                // keeping the two lists index-aligned. For example, if row 3 is AI, IsAI[2] is
                // true, AISettingList[2] is that row's model, and DISettingList[2] is a NotUse
                // filler with FunctionCode 0xFD.
                foreach (var item in IOPortControlAIList)
                {

                    var itemModel = item.PortSetting;

                    // 設定変更フラグ
                    if (itemModel.IsChanged)
                    {
                        // This flag is only ever raised here, never cleared. Once any shared row
                        // reports a change, IsChanged stays true on the shared flag object.
                        // Fillers created later in the loop copy the value it holds at that
                        // moment.
                        iOPortSetting.DIAIFlagSetting.IsChanged = itemModel.IsChanged;
                    }

                    // DIAI判定
                    if (itemModel.IODA == AHCIOSettingTable.IODA.AI)
                    {
                        iOPortSetting.DIAIFlagSetting.IsAI.Add(true);

                        // AI設定用
                        iOPortSetting.AISettingList.Add(itemModel);

                        iOPortSetting.DISettingList.Add(new IOPortSettingModel.PortSettingModel(AHCIOSettingTable.IOType.DI)
                        {
                            IODA = AHCIOSettingTable.IODA.DI,
                            IOUse = AHCIOSettingTable.IOUse.NotUse,
                            IsChanged = iOPortSetting.DIAIFlagSetting.IsChanged,
                            FunctionCode = 0xFD
                        });

                    }
                    else
                    {
                        iOPortSetting.DIAIFlagSetting.IsAI.Add(false);
                        // When the row is DI, a NotUse placeholder keeps AISettingList at the same
                        // length and index as the shared rows.
                        iOPortSetting.AISettingList.Add(new IOPortSettingModel.PortSettingModel(AHCIOSettingTable.IOType.DI)
                        {
                            IODA = AHCIOSettingTable.IODA.AI,
                            IOUse = AHCIOSettingTable.IOUse.NotUse,
                            IsChanged = iOPortSetting.DIAIFlagSetting.IsChanged,
                            FunctionCode = 0xFD
                        });

                        // DI設定用
                        iOPortSetting.DISettingList.Add(itemModel);
                    }
                }

                // DI rows are appended after the eight shared entries, so DI1 lands at
                // DISettingList[8] and DI7 at [14].
                foreach (var item in IOPortControlDIList)
                {
                    iOPortSetting.DISettingList.Add(item.PortSetting);
                }

                foreach (var item in IOPortControlDOList)
                {
                    iOPortSetting.DOSettingList.Add(item.PortSetting);
                }

                foreach (var item in IOPortControlEIList)
                {
                    iOPortSetting.EISettingList.Add(item.PortSetting);
                }

                foreach (var item in IOPortControlEOList)
                {
                    iOPortSetting.EOSettingList.Add(item.PortSetting);
                }

                foreach (var item in IOPortControlAOList)
                {
                    iOPortSetting.AOSettingList.Add(item.PortSetting);
                }



                return iOPortSetting;
            }
        }

        /// <summary>
        /// Only builds the layout. The row lists and the flag model stay null until Initialize is
        /// called, and every other member depends on them.
        /// </summary>
        public IOPortSettingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called once, before the first SetIOPortSetting or IOPortSetting read. The order
        /// in which rows are added to each list decides which model index each row reads and
        /// writes.
        /// </summary>
        public void Initialize()
        {

            // Starts with an empty flag model, so the radio handler triggered at the end of this
            // method has an object to write into.
            DIAIFlagSetting = new IOPortSettingModel.DIAIFlagSettingModel();
            DIAIFlagSetting.IsAI = new List<bool>();

            IOPortControlAIList = new List<IOPortControl>();

            // Shared rows get the DIAI type so they can be set to either AI or DI. EI, EO and AO
            // rows are passed true as the second argument, and the AI, DI and DO rows are passed
            // false.
            this.labelControlAI1.SetType(AHCIOSettingTable.IOType.DIAI, false);
            this.labelControlAI2.SetType(AHCIOSettingTable.IOType.DIAI, false);
            this.labelControlAI3.SetType(AHCIOSettingTable.IOType.DIAI, false);
            this.labelControlAI4.SetType(AHCIOSettingTable.IOType.DIAI, false);
            this.labelControlAI5.SetType(AHCIOSettingTable.IOType.DIAI, false);
            this.labelControlAI6.SetType(AHCIOSettingTable.IOType.DIAI, false);
            this.labelControlAI7.SetType(AHCIOSettingTable.IOType.DIAI, false);
            this.labelControlAI8.SetType(AHCIOSettingTable.IOType.DIAI, false);

            this.labelControlDI1.SetType(AHCIOSettingTable.IOType.DI, false);
            this.labelControlDI2.SetType(AHCIOSettingTable.IOType.DI, false);
            this.labelControlDI3.SetType(AHCIOSettingTable.IOType.DI, false);
            this.labelControlDI4.SetType(AHCIOSettingTable.IOType.DI, false);
            this.labelControlDI5.SetType(AHCIOSettingTable.IOType.DI, false);
            this.labelControlDI6.SetType(AHCIOSettingTable.IOType.DI, false);
            this.labelControlDI7.SetType(AHCIOSettingTable.IOType.DI, false);

            this.labelControlEI1.SetType(AHCIOSettingTable.IOType.DI, true);
            this.labelControlEI2.SetType(AHCIOSettingTable.IOType.DI, true);
            this.labelControlEI3.SetType(AHCIOSettingTable.IOType.DI, true);
            this.labelControlEI4.SetType(AHCIOSettingTable.IOType.DI, true);

            this.labelControlDO1.SetType(AHCIOSettingTable.IOType.DO, false);
            this.labelControlDO2.SetType(AHCIOSettingTable.IOType.DO, false);
            this.labelControlDO3.SetType(AHCIOSettingTable.IOType.DO, false);
            this.labelControlDO4.SetType(AHCIOSettingTable.IOType.DO, false);
            this.labelControlDO5.SetType(AHCIOSettingTable.IOType.DO, false);
            this.labelControlDO6.SetType(AHCIOSettingTable.IOType.DO, false);
            this.labelControlDO7.SetType(AHCIOSettingTable.IOType.DO, false);
            this.labelControlDO8.SetType(AHCIOSettingTable.IOType.DO, false);
            this.labelControlDO9.SetType(AHCIOSettingTable.IOType.DO, false);

            this.labelControlEO1.SetType(AHCIOSettingTable.IOType.DO, true);
            this.labelControlEO2.SetType(AHCIOSettingTable.IOType.DO, true);
            this.labelControlEO3.SetType(AHCIOSettingTable.IOType.DO, true);
            this.labelControlEO4.SetType(AHCIOSettingTable.IOType.DO, true);

            this.labelControlAO1.SetType(AHCIOSettingTable.IOType.AO, true);
            this.labelControlAO2.SetType(AHCIOSettingTable.IOType.AO, true);


            IOPortControlAIList.Add(labelControlAI1);
            IOPortControlAIList.Add(labelControlAI2);
            IOPortControlAIList.Add(labelControlAI3);
            IOPortControlAIList.Add(labelControlAI4);
            IOPortControlAIList.Add(labelControlAI5);
            IOPortControlAIList.Add(labelControlAI6);
            IOPortControlAIList.Add(labelControlAI7);
            IOPortControlAIList.Add(labelControlAI8);

            IOPortControlDIList = new List<IOPortControl>();
            IOPortControlDIList.Add(labelControlDI1);
            IOPortControlDIList.Add(labelControlDI2);
            IOPortControlDIList.Add(labelControlDI3);
            IOPortControlDIList.Add(labelControlDI4);
            IOPortControlDIList.Add(labelControlDI5);
            IOPortControlDIList.Add(labelControlDI6);
            IOPortControlDIList.Add(labelControlDI7);

            IOPortControlEIList = new List<IOPortControl>();
            IOPortControlEIList.Add(labelControlEI1);
            IOPortControlEIList.Add(labelControlEI2);
            IOPortControlEIList.Add(labelControlEI3);
            IOPortControlEIList.Add(labelControlEI4);

            IOPortControlDOList = new List<IOPortControl>();
            IOPortControlDOList.Add(labelControlDO1);
            IOPortControlDOList.Add(labelControlDO2);
            IOPortControlDOList.Add(labelControlDO3);
            IOPortControlDOList.Add(labelControlDO4);
            IOPortControlDOList.Add(labelControlDO5);
            IOPortControlDOList.Add(labelControlDO6);
            IOPortControlDOList.Add(labelControlDO7);
            IOPortControlDOList.Add(labelControlDO8);
            IOPortControlDOList.Add(labelControlDO9);

            IOPortControlEOList = new List<IOPortControl>();
            IOPortControlEOList.Add(labelControlEO1);
            IOPortControlEOList.Add(labelControlEO2);
            IOPortControlEOList.Add(labelControlEO3);
            IOPortControlEOList.Add(labelControlEO4);

            IOPortControlAOList = new List<IOPortControl>();
            IOPortControlAOList.Add(labelControlAO1);
            IOPortControlAOList.Add(labelControlAO2);

            // A newly created radio button is unchecked, so this fires CheckedChanged. The handler
            // sets ExpandModule to NotUse, sets IsChanged to true, and turns IsItemEnabled off for
            // the EI, AO and EO rows. It has to come after the lists are built.
            this.radioButtonNotUse.Checked = true;

        }
        /// <summary>
        /// Requires that Initialize has run and that the model's lists are at least as long as the
        /// getter produces: IsAI and AISettingList need eight entries, DISettingList fifteen.
        /// Shorter lists make the indexed reads throw.
        /// </summary>
        public void SetIOPortSetting(IOPortSettingModel ioPortSetting, bool isLoadFile = false)
        {

            // Saves the current Kisyu before the flag object is replaced, so that a file load can
            // keep it.
            var kisyu = this.DIAIFlagSetting.Kisyu;
            DIAIFlagSetting = ioPortSetting.DIAIFlagSetting;
            // Because DIAIFlagSetting now refers to ioPortSetting.DIAIFlagSetting, restoring Kisyu
            // here also changes the Kisyu that SetDIPortSetting reads next.
            if (isLoadFile)
            {
                // // 機種はデータからとらない
                DIAIFlagSetting.Kisyu = kisyu;
            }

            // DIポート設定
            SetDIPortSetting(ioPortSetting);

            /*
             * AI / DI の判定は、DIAIFlagSetting(bool) の値を使用する
            */
            int index;
            index = 0;
            // First pass: each shared row flagged AI takes the AISettingList entry at its own
            // index. Rows not flagged are left for the next pass.
            IOPortControlAIList.ForEach(x =>
            {
                if (ioPortSetting.DIAIFlagSetting.IsAI[index])
                {
                    x.SetPortSetting(ioPortSetting.AISettingList[index]);
                }
                index++;
            });

            // AI
            index = 0;
            // Second pass: each shared row not flagged AI takes the DISettingList entry at its own
            // index. This skips the NotUse fillers the getter placed in the opposite list. It ends
            // with index at 8.
            IOPortControlAIList.ForEach(x =>
            {
                if (!ioPortSetting.DIAIFlagSetting.IsAI[index])
                {
                    x.SetPortSetting(ioPortSetting.DISettingList[index]);
                }
                index++;
            });


            // DI
            IOPortControlDIList.ForEach(x =>
            {
                // index is not reset before this loop, so it carries on from 8. DI1 reads
                // DISettingList[8] and DI7 reads [14], matching the getter's layout.
                x.SetPortSetting(ioPortSetting.DISettingList[index]);
                index++;
            });

            // EI
            index = 0;
            // The EI, DO, EO and AO groups each restart at 0, because their model lists hold only
            // their own rows.
            IOPortControlEIList.ForEach(x =>
            {

                x.SetPortSetting(ioPortSetting.EISettingList[index]);
                index++;
            });

            // DO
            index = 0;
            IOPortControlDOList.ForEach(x =>
            {
                x.SetPortSetting(ioPortSetting.DOSettingList[index]);
                index++;
            });

            // EO
            index = 0;
            IOPortControlEOList.ForEach(x =>
            {
                x.SetPortSetting(ioPortSetting.EOSettingList[index]);
                index++;
            });

            // AO
            index = 0;
            IOPortControlAOList.ForEach(x =>
            {
                x.SetPortSetting(ioPortSetting.AOSettingList[index]);
                index++;
            });





            // 拡張モジュール
            switch (DIAIFlagSetting.ExpandModule)
            {
                // Setting Checked fires the shared radio handler only if that button was not
                // already checked. When it fires, the handler updates the extension rows and also
                // sets IsChanged to true. Values not listed leave the radios as they are.
                case UseExpandModule.NotUse:
                    radioButtonNotUse.Checked = true;
                    break;
                case UseExpandModule.Module8IN:
                    radioButtonEight.Checked = true;
                    break;
                case UseExpandModule.Module8OUT:
                    radioButtonOut.Checked = true;
                    break;
                case UseExpandModule.Module16IN:
                    radioButtonIn.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Scans the enum names for an exact, case-sensitive match with the radio button's Tag
        /// string. For example, the Tag "Module8OUT" returns Module8OUT. A Tag that matches no name
        /// returns NotUse.
        /// </summary>
        private UseExpandModule ExpandModuleConvert(string expandModule)
        {
            //拡張モジュールを取得
            UseExpandModule formSettingExpandModule = UseExpandModule.NotUse;
            foreach (UseExpandModule fem in Enum.GetValues(typeof(UseExpandModule)))
            {
                if (fem.ToString() == expandModule)
                {
                    formSettingExpandModule = fem;
                }
            }

            return formSettingExpandModule;
        }

        /// <summary>
        /// Acts only when Kisyu is NIH. All DI rows are disabled, DO1–DO6 (indexes 0–5) are
        /// enabled, and DO7–DO9 are disabled. For any other Kisyu, no Enabled state is changed
        /// here.
        /// </summary>
        private void SetDIPortSetting(IOPortSettingModel ioPortSetting)
        {

            if (ioPortSetting.DIAIFlagSetting.Kisyu == AHCKisyu.NIH)
            {
                IOPortControlDIList.ForEach(x => { x.Enabled = false; });

                int index = 0;
                IOPortControlDOList.ForEach(x =>
                {
                    if (index < 6)
                    {
                        x.Enabled = true;
                    }
                    else
                    {
                        x.Enabled = false;
                    }
                    index++;
                });

            }
        }

        /// <summary>
        /// 拡張モジュール選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonExpandModule_CheckedChanged(object sender, EventArgs e)
        {
            // All four expansion radio buttons share this handler, so the sender identifies which
            // one changed.
            RadioButton radioButton = (RadioButton)sender;
            // CheckedChanged fires both for the button losing its check and for the one gaining
            // it. Returning early on the unchecked one means each selection is handled once.
            if (!radioButton.Checked)
            {
                return;
            }

            // The Tag strings set in InitializeComponent are the names ExpandModuleConvert
            // matches. If a Tag is renamed without renaming the enum member, the choice falls back
            // to NotUse.
            DIAIFlagSetting.ExpandModule = ExpandModuleConvert(radioButton.Tag.ToString());
            DIAIFlagSetting.IsChanged = true;

            // Exactly one extension group gets IsItemEnabled true: Module8IN enables EI,
            // Module16IN enables AO, and Module8OUT enables EO. NotUse, and any other value, turns
            // all three groups off.
            switch (DIAIFlagSetting.ExpandModule)
            {
                case UseExpandModule.Module8IN:
                    IOPortControlEIList.ForEach(x => { x.IsItemEnabled = true; });
                    IOPortControlAOList.ForEach(x => { x.IsItemEnabled = false; });
                    IOPortControlEOList.ForEach(x => { x.IsItemEnabled = false; });
                    break;
                case UseExpandModule.Module16IN:
                    IOPortControlEIList.ForEach(x => { x.IsItemEnabled = false; });
                    IOPortControlAOList.ForEach(x => { x.IsItemEnabled = true; });
                    IOPortControlEOList.ForEach(x => { x.IsItemEnabled = false; });
                    break;
                case UseExpandModule.Module8OUT:
                    IOPortControlEIList.ForEach(x => { x.IsItemEnabled = false; });
                    IOPortControlAOList.ForEach(x => { x.IsItemEnabled = false; });
                    IOPortControlEOList.ForEach(x => { x.IsItemEnabled = true; });
                    break;
                default:
                    IOPortControlEIList.ForEach(x => { x.IsItemEnabled = false; });
                    IOPortControlAOList.ForEach(x => { x.IsItemEnabled = false; });
                    IOPortControlEOList.ForEach(x => { x.IsItemEnabled = false; });
                    break;
            }


        }

        /// <summary>
        /// Disposes the component container when there is one, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions every label, row and group box. It also wires all four expansion
        /// radio buttons to radioButtonExpandModule_CheckedChanged and gives them the Tag strings
        /// that ExpandModuleConvert matches.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxExpandModule = new System.Windows.Forms.GroupBox();
            this.radioButtonIn = new System.Windows.Forms.RadioButton();
            this.radioButtonOut = new System.Windows.Forms.RadioButton();
            this.radioButtonEight = new System.Windows.Forms.RadioButton();
            this.radioButtonNotUse = new System.Windows.Forms.RadioButton();
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.labelControlAO2 = new IOPortControl();
            this.labelControlAO1 = new IOPortControl();
            this.labelControlEO4 = new IOPortControl();
            this.labelControlEO3 = new IOPortControl();
            this.labelControlEO2 = new IOPortControl();
            this.labelControlEO1 = new IOPortControl();
            this.labelControlDO9 = new IOPortControl();
            this.labelControlDO8 = new IOPortControl();
            this.labelControlDO7 = new IOPortControl();
            this.labelControlDO6 = new IOPortControl();
            this.labelControlDO5 = new IOPortControl();
            this.labelControlDO4 = new IOPortControl();
            this.labelControlDO3 = new IOPortControl();
            this.labelControlDO2 = new IOPortControl();
            this.labelControlDO1 = new IOPortControl();
            this.labelOutputHeader3 = new System.Windows.Forms.Label();
            this.labelAO2 = new System.Windows.Forms.Label();
            this.labelAO1 = new System.Windows.Forms.Label();
            this.labelEO4 = new System.Windows.Forms.Label();
            this.labelEO3 = new System.Windows.Forms.Label();
            this.labelEO2 = new System.Windows.Forms.Label();
            this.labelEO1 = new System.Windows.Forms.Label();
            this.labelDO9 = new System.Windows.Forms.Label();
            this.labelDO8 = new System.Windows.Forms.Label();
            this.labelDO7 = new System.Windows.Forms.Label();
            this.labelDO6 = new System.Windows.Forms.Label();
            this.labelDO5 = new System.Windows.Forms.Label();
            this.labelDO4 = new System.Windows.Forms.Label();
            this.labelDO3 = new System.Windows.Forms.Label();
            this.labelDO2 = new System.Windows.Forms.Label();
            this.labelOutputHeader2 = new System.Windows.Forms.Label();
            this.labelOutputHeader1 = new System.Windows.Forms.Label();
            this.labelDO1 = new System.Windows.Forms.Label();
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.labelControlEI4 = new IOPortControl();
            this.labelControlEI3 = new IOPortControl();
            this.labelControlEI2 = new IOPortControl();
            this.labelControlEI1 = new IOPortControl();
            this.labelControlDI7 = new IOPortControl();
            this.labelControlDI6 = new IOPortControl();
            this.labelControlDI5 = new IOPortControl();
            this.labelControlDI4 = new IOPortControl();
            this.labelControlDI3 = new IOPortControl();
            this.labelControlDI2 = new IOPortControl();
            this.labelControlDI1 = new IOPortControl();
            this.labelControlAI8 = new IOPortControl();
            this.labelControlAI7 = new IOPortControl();
            this.labelControlAI6 = new IOPortControl();
            this.labelControlAI5 = new IOPortControl();
            this.labelControlAI4 = new IOPortControl();
            this.labelControlAI3 = new IOPortControl();
            this.labelControlAI2 = new IOPortControl();
            this.labelControlAI1 = new IOPortControl();
            this.labelInputHeader3 = new System.Windows.Forms.Label();
            this.labelEI4 = new System.Windows.Forms.Label();
            this.labelEI3 = new System.Windows.Forms.Label();
            this.labelEI2 = new System.Windows.Forms.Label();
            this.labelEI1 = new System.Windows.Forms.Label();
            this.labelDI7 = new System.Windows.Forms.Label();
            this.labelDI6 = new System.Windows.Forms.Label();
            this.labelDI5 = new System.Windows.Forms.Label();
            this.labelDI4 = new System.Windows.Forms.Label();
            this.labelDI3 = new System.Windows.Forms.Label();
            this.labelDI2 = new System.Windows.Forms.Label();
            this.labelDI1 = new System.Windows.Forms.Label();
            this.labelAI8 = new System.Windows.Forms.Label();
            this.labelAI7 = new System.Windows.Forms.Label();
            this.labelAI6 = new System.Windows.Forms.Label();
            this.labelAI5 = new System.Windows.Forms.Label();
            this.labelAI4 = new System.Windows.Forms.Label();
            this.labelAI3 = new System.Windows.Forms.Label();
            this.labelAI2 = new System.Windows.Forms.Label();
            this.labelInputHeader2 = new System.Windows.Forms.Label();
            this.labelInputHeader1 = new System.Windows.Forms.Label();
            this.labelAI1 = new System.Windows.Forms.Label();
            this.groupBoxExpandModule.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            this.groupBoxInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxExpandModule
            // 
            this.groupBoxExpandModule.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.groupBoxExpandModule.Controls.Add(this.radioButtonIn);
            this.groupBoxExpandModule.Controls.Add(this.radioButtonOut);
            this.groupBoxExpandModule.Controls.Add(this.radioButtonEight);
            this.groupBoxExpandModule.Controls.Add(this.radioButtonNotUse);
            this.groupBoxExpandModule.Location = new System.Drawing.Point(508, 484);
            this.groupBoxExpandModule.Name = "groupBoxExpandModule";
            this.groupBoxExpandModule.Size = new System.Drawing.Size(480, 101);
            this.groupBoxExpandModule.TabIndex = 7;
            this.groupBoxExpandModule.TabStop = false;
            this.groupBoxExpandModule.Text = "拡張モジュール";
            // 
            // radioButtonIn
            // 
            this.radioButtonIn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonIn.Location = new System.Drawing.Point(382, 42);
            this.radioButtonIn.Name = "radioButtonIn";
            this.radioButtonIn.Size = new System.Drawing.Size(59, 21);
            this.radioButtonIn.TabIndex = 3;
            this.radioButtonIn.Tag = "Module16IN";
            this.radioButtonIn.Text = "Module16IN";
            this.radioButtonIn.UseVisualStyleBackColor = true;
            this.radioButtonIn.CheckedChanged += new System.EventHandler(this.radioButtonExpandModule_CheckedChanged);
            // 
            // radioButtonOut
            // 
            this.radioButtonOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonOut.Location = new System.Drawing.Point(268, 42);
            this.radioButtonOut.Name = "radioButtonOut";
            this.radioButtonOut.Size = new System.Drawing.Size(59, 21);
            this.radioButtonOut.TabIndex = 2;
            this.radioButtonOut.Tag = "Module8OUT";
            this.radioButtonOut.Text = "Module8OUT";
            this.radioButtonOut.UseVisualStyleBackColor = true;
            this.radioButtonOut.CheckedChanged += new System.EventHandler(this.radioButtonExpandModule_CheckedChanged);
            // 
            // radioButtonEight
            // 
            this.radioButtonEight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonEight.Location = new System.Drawing.Point(154, 42);
            this.radioButtonEight.Name = "radioButtonEight";
            this.radioButtonEight.Size = new System.Drawing.Size(59, 21);
            this.radioButtonEight.TabIndex = 1;
            this.radioButtonEight.Tag = "Module8IN";
            this.radioButtonEight.Text = "Module8IN";
            this.radioButtonEight.UseVisualStyleBackColor = true;
            this.radioButtonEight.CheckedChanged += new System.EventHandler(this.radioButtonExpandModule_CheckedChanged);
            // 
            // radioButtonNotUse
            // 
            this.radioButtonNotUse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonNotUse.Location = new System.Drawing.Point(40, 42);
            this.radioButtonNotUse.Name = "radioButtonNotUse";
            this.radioButtonNotUse.Size = new System.Drawing.Size(59, 21);
            this.radioButtonNotUse.TabIndex = 0;
            this.radioButtonNotUse.Tag = "NotUse";
            this.radioButtonNotUse.Text = "NotUse";
            this.radioButtonNotUse.UseVisualStyleBackColor = true;
            this.radioButtonNotUse.CheckedChanged += new System.EventHandler(this.radioButtonExpandModule_CheckedChanged);
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.groupBoxOutput.Controls.Add(this.labelControlAO2);
            this.groupBoxOutput.Controls.Add(this.labelControlAO1);
            this.groupBoxOutput.Controls.Add(this.labelControlEO4);
            this.groupBoxOutput.Controls.Add(this.labelControlEO3);
            this.groupBoxOutput.Controls.Add(this.labelControlEO2);
            this.groupBoxOutput.Controls.Add(this.labelControlEO1);
            this.groupBoxOutput.Controls.Add(this.labelControlDO9);
            this.groupBoxOutput.Controls.Add(this.labelControlDO8);
            this.groupBoxOutput.Controls.Add(this.labelControlDO7);
            this.groupBoxOutput.Controls.Add(this.labelControlDO6);
            this.groupBoxOutput.Controls.Add(this.labelControlDO5);
            this.groupBoxOutput.Controls.Add(this.labelControlDO4);
            this.groupBoxOutput.Controls.Add(this.labelControlDO3);
            this.groupBoxOutput.Controls.Add(this.labelControlDO2);
            this.groupBoxOutput.Controls.Add(this.labelControlDO1);
            this.groupBoxOutput.Controls.Add(this.labelOutputHeader3);
            this.groupBoxOutput.Controls.Add(this.labelAO2);
            this.groupBoxOutput.Controls.Add(this.labelAO1);
            this.groupBoxOutput.Controls.Add(this.labelEO4);
            this.groupBoxOutput.Controls.Add(this.labelEO3);
            this.groupBoxOutput.Controls.Add(this.labelEO2);
            this.groupBoxOutput.Controls.Add(this.labelEO1);
            this.groupBoxOutput.Controls.Add(this.labelDO9);
            this.groupBoxOutput.Controls.Add(this.labelDO8);
            this.groupBoxOutput.Controls.Add(this.labelDO7);
            this.groupBoxOutput.Controls.Add(this.labelDO6);
            this.groupBoxOutput.Controls.Add(this.labelDO5);
            this.groupBoxOutput.Controls.Add(this.labelDO4);
            this.groupBoxOutput.Controls.Add(this.labelDO3);
            this.groupBoxOutput.Controls.Add(this.labelDO2);
            this.groupBoxOutput.Controls.Add(this.labelOutputHeader2);
            this.groupBoxOutput.Controls.Add(this.labelOutputHeader1);
            this.groupBoxOutput.Controls.Add(this.labelDO1);
            this.groupBoxOutput.Location = new System.Drawing.Point(508, 8);
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.Size = new System.Drawing.Size(480, 465);
            this.groupBoxOutput.TabIndex = 6;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = "出力";
            // 
            // labelControlAO2
            // 
            this.labelControlAO2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAO2.Location = new System.Drawing.Point(76, 433);
            this.labelControlAO2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAO2.Name = "labelControlAO2";
            this.labelControlAO2.Size = new System.Drawing.Size(390, 24);
            this.labelControlAO2.TabIndex = 95;
            // 
            // labelControlAO1
            // 
            this.labelControlAO1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAO1.Location = new System.Drawing.Point(76, 405);
            this.labelControlAO1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAO1.Name = "labelControlAO1";
            this.labelControlAO1.Size = new System.Drawing.Size(390, 24);
            this.labelControlAO1.TabIndex = 94;
            // 
            // labelControlEO4
            // 
            this.labelControlEO4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlEO4.Location = new System.Drawing.Point(76, 377);
            this.labelControlEO4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlEO4.Name = "labelControlEO4";
            this.labelControlEO4.Size = new System.Drawing.Size(390, 24);
            this.labelControlEO4.TabIndex = 93;
            // 
            // labelControlEO3
            // 
            this.labelControlEO3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlEO3.Location = new System.Drawing.Point(76, 349);
            this.labelControlEO3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlEO3.Name = "labelControlEO3";
            this.labelControlEO3.Size = new System.Drawing.Size(390, 24);
            this.labelControlEO3.TabIndex = 92;
            // 
            // labelControlEO2
            // 
            this.labelControlEO2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlEO2.Location = new System.Drawing.Point(76, 321);
            this.labelControlEO2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlEO2.Name = "labelControlEO2";
            this.labelControlEO2.Size = new System.Drawing.Size(390, 24);
            this.labelControlEO2.TabIndex = 91;
            // 
            // labelControlEO1
            // 
            this.labelControlEO1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlEO1.Location = new System.Drawing.Point(76, 293);
            this.labelControlEO1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlEO1.Name = "labelControlEO1";
            this.labelControlEO1.Size = new System.Drawing.Size(390, 24);
            this.labelControlEO1.TabIndex = 90;
            // 
            // labelControlDO9
            // 
            this.labelControlDO9.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO9.Location = new System.Drawing.Point(76, 265);
            this.labelControlDO9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO9.Name = "labelControlDO9";
            this.labelControlDO9.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO9.TabIndex = 89;
            // 
            // labelControlDO8
            // 
            this.labelControlDO8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO8.Location = new System.Drawing.Point(76, 237);
            this.labelControlDO8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO8.Name = "labelControlDO8";
            this.labelControlDO8.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO8.TabIndex = 88;
            // 
            // labelControlDO7
            // 
            this.labelControlDO7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO7.Location = new System.Drawing.Point(76, 209);
            this.labelControlDO7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO7.Name = "labelControlDO7";
            this.labelControlDO7.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO7.TabIndex = 87;
            // 
            // labelControlDO6
            // 
            this.labelControlDO6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO6.Location = new System.Drawing.Point(76, 181);
            this.labelControlDO6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO6.Name = "labelControlDO6";
            this.labelControlDO6.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO6.TabIndex = 86;
            // 
            // labelControlDO5
            // 
            this.labelControlDO5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO5.Location = new System.Drawing.Point(76, 153);
            this.labelControlDO5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO5.Name = "labelControlDO5";
            this.labelControlDO5.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO5.TabIndex = 85;
            // 
            // labelControlDO4
            // 
            this.labelControlDO4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO4.Location = new System.Drawing.Point(76, 125);
            this.labelControlDO4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO4.Name = "labelControlDO4";
            this.labelControlDO4.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO4.TabIndex = 84;
            // 
            // labelControlDO3
            // 
            this.labelControlDO3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO3.Location = new System.Drawing.Point(76, 97);
            this.labelControlDO3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO3.Name = "labelControlDO3";
            this.labelControlDO3.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO3.TabIndex = 83;
            // 
            // labelControlDO2
            // 
            this.labelControlDO2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO2.Location = new System.Drawing.Point(76, 69);
            this.labelControlDO2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO2.Name = "labelControlDO2";
            this.labelControlDO2.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO2.TabIndex = 82;
            // 
            // labelControlDO1
            // 
            this.labelControlDO1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDO1.Location = new System.Drawing.Point(76, 41);
            this.labelControlDO1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDO1.Name = "labelControlDO1";
            this.labelControlDO1.Size = new System.Drawing.Size(390, 24);
            this.labelControlDO1.TabIndex = 81;
            // 
            // labelOutputHeader3
            // 
            this.labelOutputHeader3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOutputHeader3.Location = new System.Drawing.Point(265, 18);
            this.labelOutputHeader3.Name = "labelOutputHeader3";
            this.labelOutputHeader3.Size = new System.Drawing.Size(110, 20);
            this.labelOutputHeader3.TabIndex = 80;
            this.labelOutputHeader3.Text = "機能";
            // 
            // labelAO2
            // 
            this.labelAO2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAO2.Location = new System.Drawing.Point(9, 437);
            this.labelAO2.Name = "labelAO2";
            this.labelAO2.Size = new System.Drawing.Size(65, 20);
            this.labelAO2.TabIndex = 60;
            this.labelAO2.Text = "AO2";
            // 
            // labelAO1
            // 
            this.labelAO1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAO1.Location = new System.Drawing.Point(9, 409);
            this.labelAO1.Name = "labelAO1";
            this.labelAO1.Size = new System.Drawing.Size(65, 20);
            this.labelAO1.TabIndex = 56;
            this.labelAO1.Text = "AO1";
            // 
            // labelEO4
            // 
            this.labelEO4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEO4.Location = new System.Drawing.Point(9, 381);
            this.labelEO4.Name = "labelEO4";
            this.labelEO4.Size = new System.Drawing.Size(65, 20);
            this.labelEO4.TabIndex = 52;
            this.labelEO4.Text = "EO4";
            // 
            // labelEO3
            // 
            this.labelEO3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEO3.Location = new System.Drawing.Point(9, 353);
            this.labelEO3.Name = "labelEO3";
            this.labelEO3.Size = new System.Drawing.Size(65, 20);
            this.labelEO3.TabIndex = 48;
            this.labelEO3.Text = "EO3";
            // 
            // labelEO2
            // 
            this.labelEO2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEO2.Location = new System.Drawing.Point(9, 325);
            this.labelEO2.Name = "labelEO2";
            this.labelEO2.Size = new System.Drawing.Size(65, 20);
            this.labelEO2.TabIndex = 44;
            this.labelEO2.Text = "EO2";
            // 
            // labelEO1
            // 
            this.labelEO1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEO1.Location = new System.Drawing.Point(9, 297);
            this.labelEO1.Name = "labelEO1";
            this.labelEO1.Size = new System.Drawing.Size(65, 20);
            this.labelEO1.TabIndex = 40;
            this.labelEO1.Text = "EO1";
            // 
            // labelDO9
            // 
            this.labelDO9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO9.Location = new System.Drawing.Point(9, 269);
            this.labelDO9.Name = "labelDO9";
            this.labelDO9.Size = new System.Drawing.Size(65, 20);
            this.labelDO9.TabIndex = 36;
            this.labelDO9.Text = "DO9";
            // 
            // labelDO8
            // 
            this.labelDO8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO8.Location = new System.Drawing.Point(9, 241);
            this.labelDO8.Name = "labelDO8";
            this.labelDO8.Size = new System.Drawing.Size(65, 20);
            this.labelDO8.TabIndex = 32;
            this.labelDO8.Text = "DO8";
            // 
            // labelDO7
            // 
            this.labelDO7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO7.Location = new System.Drawing.Point(9, 213);
            this.labelDO7.Name = "labelDO7";
            this.labelDO7.Size = new System.Drawing.Size(65, 20);
            this.labelDO7.TabIndex = 28;
            this.labelDO7.Text = "DO7";
            // 
            // labelDO6
            // 
            this.labelDO6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO6.Location = new System.Drawing.Point(9, 185);
            this.labelDO6.Name = "labelDO6";
            this.labelDO6.Size = new System.Drawing.Size(65, 20);
            this.labelDO6.TabIndex = 24;
            this.labelDO6.Text = "DO6";
            // 
            // labelDO5
            // 
            this.labelDO5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO5.Location = new System.Drawing.Point(9, 157);
            this.labelDO5.Name = "labelDO5";
            this.labelDO5.Size = new System.Drawing.Size(65, 20);
            this.labelDO5.TabIndex = 20;
            this.labelDO5.Text = "DO5";
            // 
            // labelDO4
            // 
            this.labelDO4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO4.Location = new System.Drawing.Point(9, 129);
            this.labelDO4.Name = "labelDO4";
            this.labelDO4.Size = new System.Drawing.Size(65, 20);
            this.labelDO4.TabIndex = 16;
            this.labelDO4.Text = "DO4";
            // 
            // labelDO3
            // 
            this.labelDO3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO3.Location = new System.Drawing.Point(9, 101);
            this.labelDO3.Name = "labelDO3";
            this.labelDO3.Size = new System.Drawing.Size(65, 20);
            this.labelDO3.TabIndex = 12;
            this.labelDO3.Text = "DO3";
            // 
            // labelDO2
            // 
            this.labelDO2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO2.Location = new System.Drawing.Point(9, 73);
            this.labelDO2.Name = "labelDO2";
            this.labelDO2.Size = new System.Drawing.Size(65, 20);
            this.labelDO2.TabIndex = 8;
            this.labelDO2.Text = "DO2";
            // 
            // labelOutputHeader2
            // 
            this.labelOutputHeader2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOutputHeader2.Location = new System.Drawing.Point(171, 18);
            this.labelOutputHeader2.Name = "labelOutputHeader2";
            this.labelOutputHeader2.Size = new System.Drawing.Size(110, 20);
            this.labelOutputHeader2.TabIndex = 4;
            this.labelOutputHeader2.Text = "使用";
            // 
            // labelOutputHeader1
            // 
            this.labelOutputHeader1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOutputHeader1.Location = new System.Drawing.Point(73, 18);
            this.labelOutputHeader1.Name = "labelOutputHeader1";
            this.labelOutputHeader1.Size = new System.Drawing.Size(110, 20);
            this.labelOutputHeader1.TabIndex = 3;
            this.labelOutputHeader1.Text = "種別";
            // 
            // labelDO1
            // 
            this.labelDO1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDO1.Location = new System.Drawing.Point(9, 45);
            this.labelDO1.Name = "labelDO1";
            this.labelDO1.Size = new System.Drawing.Size(65, 20);
            this.labelDO1.TabIndex = 2;
            this.labelDO1.Text = "DO1";
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Controls.Add(this.labelControlEI4);
            this.groupBoxInput.Controls.Add(this.labelControlEI3);
            this.groupBoxInput.Controls.Add(this.labelControlEI2);
            this.groupBoxInput.Controls.Add(this.labelControlEI1);
            this.groupBoxInput.Controls.Add(this.labelControlDI7);
            this.groupBoxInput.Controls.Add(this.labelControlDI6);
            this.groupBoxInput.Controls.Add(this.labelControlDI5);
            this.groupBoxInput.Controls.Add(this.labelControlDI4);
            this.groupBoxInput.Controls.Add(this.labelControlDI3);
            this.groupBoxInput.Controls.Add(this.labelControlDI2);
            this.groupBoxInput.Controls.Add(this.labelControlDI1);
            this.groupBoxInput.Controls.Add(this.labelControlAI8);
            this.groupBoxInput.Controls.Add(this.labelControlAI7);
            this.groupBoxInput.Controls.Add(this.labelControlAI6);
            this.groupBoxInput.Controls.Add(this.labelControlAI5);
            this.groupBoxInput.Controls.Add(this.labelControlAI4);
            this.groupBoxInput.Controls.Add(this.labelControlAI3);
            this.groupBoxInput.Controls.Add(this.labelControlAI2);
            this.groupBoxInput.Controls.Add(this.labelControlAI1);
            this.groupBoxInput.Controls.Add(this.labelInputHeader3);
            this.groupBoxInput.Controls.Add(this.labelEI4);
            this.groupBoxInput.Controls.Add(this.labelEI3);
            this.groupBoxInput.Controls.Add(this.labelEI2);
            this.groupBoxInput.Controls.Add(this.labelEI1);
            this.groupBoxInput.Controls.Add(this.labelDI7);
            this.groupBoxInput.Controls.Add(this.labelDI6);
            this.groupBoxInput.Controls.Add(this.labelDI5);
            this.groupBoxInput.Controls.Add(this.labelDI4);
            this.groupBoxInput.Controls.Add(this.labelDI3);
            this.groupBoxInput.Controls.Add(this.labelDI2);
            this.groupBoxInput.Controls.Add(this.labelDI1);
            this.groupBoxInput.Controls.Add(this.labelAI8);
            this.groupBoxInput.Controls.Add(this.labelAI7);
            this.groupBoxInput.Controls.Add(this.labelAI6);
            this.groupBoxInput.Controls.Add(this.labelAI5);
            this.groupBoxInput.Controls.Add(this.labelAI4);
            this.groupBoxInput.Controls.Add(this.labelAI3);
            this.groupBoxInput.Controls.Add(this.labelAI2);
            this.groupBoxInput.Controls.Add(this.labelInputHeader2);
            this.groupBoxInput.Controls.Add(this.labelInputHeader1);
            this.groupBoxInput.Controls.Add(this.labelAI1);
            this.groupBoxInput.Location = new System.Drawing.Point(14, 8);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new System.Drawing.Size(480, 577);
            this.groupBoxInput.TabIndex = 5;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "入力";
            // 
            // labelControlEI4
            // 
            this.labelControlEI4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlEI4.Location = new System.Drawing.Point(76, 545);
            this.labelControlEI4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlEI4.Name = "labelControlEI4";
            this.labelControlEI4.Size = new System.Drawing.Size(390, 24);
            this.labelControlEI4.TabIndex = 98;
            // 
            // labelControlEI3
            // 
            this.labelControlEI3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlEI3.Location = new System.Drawing.Point(76, 517);
            this.labelControlEI3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlEI3.Name = "labelControlEI3";
            this.labelControlEI3.Size = new System.Drawing.Size(390, 24);
            this.labelControlEI3.TabIndex = 97;
            // 
            // labelControlEI2
            // 
            this.labelControlEI2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlEI2.Location = new System.Drawing.Point(76, 489);
            this.labelControlEI2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlEI2.Name = "labelControlEI2";
            this.labelControlEI2.Size = new System.Drawing.Size(390, 24);
            this.labelControlEI2.TabIndex = 96;
            // 
            // labelControlEI1
            // 
            this.labelControlEI1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlEI1.Location = new System.Drawing.Point(76, 461);
            this.labelControlEI1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlEI1.Name = "labelControlEI1";
            this.labelControlEI1.Size = new System.Drawing.Size(390, 24);
            this.labelControlEI1.TabIndex = 95;
            // 
            // labelControlDI7
            // 
            this.labelControlDI7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDI7.Location = new System.Drawing.Point(76, 433);
            this.labelControlDI7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDI7.Name = "labelControlDI7";
            this.labelControlDI7.Size = new System.Drawing.Size(390, 24);
            this.labelControlDI7.TabIndex = 94;
            // 
            // labelControlDI6
            // 
            this.labelControlDI6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDI6.Location = new System.Drawing.Point(76, 405);
            this.labelControlDI6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDI6.Name = "labelControlDI6";
            this.labelControlDI6.Size = new System.Drawing.Size(390, 24);
            this.labelControlDI6.TabIndex = 93;
            // 
            // labelControlDI5
            // 
            this.labelControlDI5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDI5.Location = new System.Drawing.Point(76, 377);
            this.labelControlDI5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDI5.Name = "labelControlDI5";
            this.labelControlDI5.Size = new System.Drawing.Size(390, 24);
            this.labelControlDI5.TabIndex = 92;
            // 
            // labelControlDI4
            // 
            this.labelControlDI4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDI4.Location = new System.Drawing.Point(76, 349);
            this.labelControlDI4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDI4.Name = "labelControlDI4";
            this.labelControlDI4.Size = new System.Drawing.Size(390, 24);
            this.labelControlDI4.TabIndex = 91;
            // 
            // labelControlDI3
            // 
            this.labelControlDI3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDI3.Location = new System.Drawing.Point(76, 321);
            this.labelControlDI3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDI3.Name = "labelControlDI3";
            this.labelControlDI3.Size = new System.Drawing.Size(390, 24);
            this.labelControlDI3.TabIndex = 90;
            // 
            // labelControlDI2
            // 
            this.labelControlDI2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDI2.Location = new System.Drawing.Point(76, 293);
            this.labelControlDI2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDI2.Name = "labelControlDI2";
            this.labelControlDI2.Size = new System.Drawing.Size(390, 24);
            this.labelControlDI2.TabIndex = 89;
            // 
            // labelControlDI1
            // 
            this.labelControlDI1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlDI1.Location = new System.Drawing.Point(76, 265);
            this.labelControlDI1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlDI1.Name = "labelControlDI1";
            this.labelControlDI1.Size = new System.Drawing.Size(390, 24);
            this.labelControlDI1.TabIndex = 88;
            // 
            // labelControlAI8
            // 
            this.labelControlAI8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAI8.Location = new System.Drawing.Point(76, 237);
            this.labelControlAI8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAI8.Name = "labelControlAI8";
            this.labelControlAI8.Size = new System.Drawing.Size(390, 24);
            this.labelControlAI8.TabIndex = 87;
            // 
            // labelControlAI7
            // 
            this.labelControlAI7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAI7.Location = new System.Drawing.Point(76, 209);
            this.labelControlAI7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAI7.Name = "labelControlAI7";
            this.labelControlAI7.Size = new System.Drawing.Size(390, 24);
            this.labelControlAI7.TabIndex = 86;
            // 
            // labelControlAI6
            // 
            this.labelControlAI6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAI6.Location = new System.Drawing.Point(76, 181);
            this.labelControlAI6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAI6.Name = "labelControlAI6";
            this.labelControlAI6.Size = new System.Drawing.Size(390, 24);
            this.labelControlAI6.TabIndex = 85;
            // 
            // labelControlAI5
            // 
            this.labelControlAI5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAI5.Location = new System.Drawing.Point(76, 153);
            this.labelControlAI5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAI5.Name = "labelControlAI5";
            this.labelControlAI5.Size = new System.Drawing.Size(390, 24);
            this.labelControlAI5.TabIndex = 84;
            // 
            // labelControlAI4
            // 
            this.labelControlAI4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAI4.Location = new System.Drawing.Point(76, 125);
            this.labelControlAI4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAI4.Name = "labelControlAI4";
            this.labelControlAI4.Size = new System.Drawing.Size(390, 24);
            this.labelControlAI4.TabIndex = 83;
            // 
            // labelControlAI3
            // 
            this.labelControlAI3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAI3.Location = new System.Drawing.Point(76, 97);
            this.labelControlAI3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAI3.Name = "labelControlAI3";
            this.labelControlAI3.Size = new System.Drawing.Size(390, 24);
            this.labelControlAI3.TabIndex = 82;
            // 
            // labelControlAI2
            // 
            this.labelControlAI2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAI2.Location = new System.Drawing.Point(76, 69);
            this.labelControlAI2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAI2.Name = "labelControlAI2";
            this.labelControlAI2.Size = new System.Drawing.Size(390, 24);
            this.labelControlAI2.TabIndex = 81;
            // 
            // labelControlAI1
            // 
            this.labelControlAI1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelControlAI1.Location = new System.Drawing.Point(76, 41);
            this.labelControlAI1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlAI1.Name = "labelControlAI1";
            this.labelControlAI1.Size = new System.Drawing.Size(390, 24);
            this.labelControlAI1.TabIndex = 80;
            // 
            // labelInputHeader3
            // 
            this.labelInputHeader3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelInputHeader3.Location = new System.Drawing.Point(270, 18);
            this.labelInputHeader3.Name = "labelInputHeader3";
            this.labelInputHeader3.Size = new System.Drawing.Size(110, 20);
            this.labelInputHeader3.TabIndex = 79;
            this.labelInputHeader3.Text = "機能";
            // 
            // labelEI4
            // 
            this.labelEI4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEI4.Location = new System.Drawing.Point(9, 549);
            this.labelEI4.Name = "labelEI4";
            this.labelEI4.Size = new System.Drawing.Size(65, 20);
            this.labelEI4.TabIndex = 76;
            this.labelEI4.Text = "EI4";
            // 
            // labelEI3
            // 
            this.labelEI3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEI3.Location = new System.Drawing.Point(9, 521);
            this.labelEI3.Name = "labelEI3";
            this.labelEI3.Size = new System.Drawing.Size(65, 20);
            this.labelEI3.TabIndex = 72;
            this.labelEI3.Text = "EI3";
            // 
            // labelEI2
            // 
            this.labelEI2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEI2.Location = new System.Drawing.Point(9, 493);
            this.labelEI2.Name = "labelEI2";
            this.labelEI2.Size = new System.Drawing.Size(65, 20);
            this.labelEI2.TabIndex = 68;
            this.labelEI2.Text = "EI2";
            // 
            // labelEI1
            // 
            this.labelEI1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEI1.Location = new System.Drawing.Point(9, 465);
            this.labelEI1.Name = "labelEI1";
            this.labelEI1.Size = new System.Drawing.Size(65, 20);
            this.labelEI1.TabIndex = 64;
            this.labelEI1.Text = "EI1";
            // 
            // labelDI7
            // 
            this.labelDI7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDI7.Location = new System.Drawing.Point(9, 437);
            this.labelDI7.Name = "labelDI7";
            this.labelDI7.Size = new System.Drawing.Size(65, 20);
            this.labelDI7.TabIndex = 60;
            this.labelDI7.Text = "DI7";
            // 
            // labelDI6
            // 
            this.labelDI6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDI6.Location = new System.Drawing.Point(9, 409);
            this.labelDI6.Name = "labelDI6";
            this.labelDI6.Size = new System.Drawing.Size(65, 20);
            this.labelDI6.TabIndex = 56;
            this.labelDI6.Text = "DI6";
            // 
            // labelDI5
            // 
            this.labelDI5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDI5.Location = new System.Drawing.Point(9, 381);
            this.labelDI5.Name = "labelDI5";
            this.labelDI5.Size = new System.Drawing.Size(65, 20);
            this.labelDI5.TabIndex = 52;
            this.labelDI5.Text = "DI5";
            // 
            // labelDI4
            // 
            this.labelDI4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDI4.Location = new System.Drawing.Point(9, 353);
            this.labelDI4.Name = "labelDI4";
            this.labelDI4.Size = new System.Drawing.Size(65, 20);
            this.labelDI4.TabIndex = 48;
            this.labelDI4.Text = "DI4";
            // 
            // labelDI3
            // 
            this.labelDI3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDI3.Location = new System.Drawing.Point(9, 325);
            this.labelDI3.Name = "labelDI3";
            this.labelDI3.Size = new System.Drawing.Size(65, 20);
            this.labelDI3.TabIndex = 44;
            this.labelDI3.Text = "DI3";
            // 
            // labelDI2
            // 
            this.labelDI2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDI2.Location = new System.Drawing.Point(9, 297);
            this.labelDI2.Name = "labelDI2";
            this.labelDI2.Size = new System.Drawing.Size(65, 20);
            this.labelDI2.TabIndex = 40;
            this.labelDI2.Text = "DI2";
            // 
            // labelDI1
            // 
            this.labelDI1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDI1.Location = new System.Drawing.Point(9, 269);
            this.labelDI1.Name = "labelDI1";
            this.labelDI1.Size = new System.Drawing.Size(65, 20);
            this.labelDI1.TabIndex = 36;
            this.labelDI1.Text = "DI1";
            // 
            // labelAI8
            // 
            this.labelAI8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAI8.Location = new System.Drawing.Point(9, 241);
            this.labelAI8.Name = "labelAI8";
            this.labelAI8.Size = new System.Drawing.Size(65, 20);
            this.labelAI8.TabIndex = 32;
            this.labelAI8.Text = "AI8";
            // 
            // labelAI7
            // 
            this.labelAI7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAI7.Location = new System.Drawing.Point(9, 213);
            this.labelAI7.Name = "labelAI7";
            this.labelAI7.Size = new System.Drawing.Size(65, 20);
            this.labelAI7.TabIndex = 28;
            this.labelAI7.Text = "AI7";
            // 
            // labelAI6
            // 
            this.labelAI6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAI6.Location = new System.Drawing.Point(9, 185);
            this.labelAI6.Name = "labelAI6";
            this.labelAI6.Size = new System.Drawing.Size(65, 20);
            this.labelAI6.TabIndex = 24;
            this.labelAI6.Text = "AI6";
            // 
            // labelAI5
            // 
            this.labelAI5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAI5.Location = new System.Drawing.Point(9, 157);
            this.labelAI5.Name = "labelAI5";
            this.labelAI5.Size = new System.Drawing.Size(65, 20);
            this.labelAI5.TabIndex = 20;
            this.labelAI5.Text = "AI5";
            // 
            // labelAI4
            // 
            this.labelAI4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAI4.Location = new System.Drawing.Point(9, 129);
            this.labelAI4.Name = "labelAI4";
            this.labelAI4.Size = new System.Drawing.Size(65, 20);
            this.labelAI4.TabIndex = 16;
            this.labelAI4.Text = "AI4";
            // 
            // labelAI3
            // 
            this.labelAI3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAI3.Location = new System.Drawing.Point(9, 101);
            this.labelAI3.Name = "labelAI3";
            this.labelAI3.Size = new System.Drawing.Size(65, 20);
            this.labelAI3.TabIndex = 12;
            this.labelAI3.Text = "AI3";
            // 
            // labelAI2
            // 
            this.labelAI2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAI2.Location = new System.Drawing.Point(9, 73);
            this.labelAI2.Name = "labelAI2";
            this.labelAI2.Size = new System.Drawing.Size(65, 20);
            this.labelAI2.TabIndex = 8;
            this.labelAI2.Text = "AI2";
            // 
            // labelInputHeader2
            // 
            this.labelInputHeader2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelInputHeader2.Location = new System.Drawing.Point(172, 18);
            this.labelInputHeader2.Name = "labelInputHeader2";
            this.labelInputHeader2.Size = new System.Drawing.Size(110, 20);
            this.labelInputHeader2.TabIndex = 4;
            this.labelInputHeader2.Text = "使用";
            // 
            // labelInputHeader1
            // 
            this.labelInputHeader1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelInputHeader1.Location = new System.Drawing.Point(73, 18);
            this.labelInputHeader1.Name = "labelInputHeader1";
            this.labelInputHeader1.Size = new System.Drawing.Size(110, 20);
            this.labelInputHeader1.TabIndex = 3;
            this.labelInputHeader1.Text = "種別";
            // 
            // labelAI1
            // 
            this.labelAI1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAI1.Location = new System.Drawing.Point(9, 45);
            this.labelAI1.Name = "labelAI1";
            this.labelAI1.Size = new System.Drawing.Size(65, 20);
            this.labelAI1.TabIndex = 2;
            this.labelAI1.Text = "AI1";
            // 
            // IOPortSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxExpandModule);
            this.Controls.Add(this.groupBoxOutput);
            this.Controls.Add(this.groupBoxInput);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "IOPortSettingControl";
            this.Size = new System.Drawing.Size(1002, 592);
            this.groupBoxExpandModule.ResumeLayout(false);
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxInput.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxExpandModule;
        /// <summary>
        /// radioButtonIn carries Module16IN, radioButtonOut carries Module8OUT, and
        /// radioButtonEight carries Module8IN. SetIOPortSetting's switch relies on these pairings.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonIn;
        private System.Windows.Forms.RadioButton radioButtonOut;
        private System.Windows.Forms.RadioButton radioButtonEight;
        private System.Windows.Forms.RadioButton radioButtonNotUse;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        private System.Windows.Forms.Label labelOutputHeader3;
        private System.Windows.Forms.Label labelAO2;
        private System.Windows.Forms.Label labelAO1;
        private System.Windows.Forms.Label labelEO4;
        private System.Windows.Forms.Label labelEO3;
        private System.Windows.Forms.Label labelEO2;
        private System.Windows.Forms.Label labelEO1;
        private System.Windows.Forms.Label labelDO9;
        private System.Windows.Forms.Label labelDO8;
        private System.Windows.Forms.Label labelDO7;
        private System.Windows.Forms.Label labelDO6;
        private System.Windows.Forms.Label labelDO5;
        private System.Windows.Forms.Label labelDO4;
        private System.Windows.Forms.Label labelDO3;
        private System.Windows.Forms.Label labelDO2;
        private System.Windows.Forms.Label labelOutputHeader2;
        private System.Windows.Forms.Label labelOutputHeader1;
        private System.Windows.Forms.Label labelDO1;
        private System.Windows.Forms.GroupBox groupBoxInput;
        private System.Windows.Forms.Label labelInputHeader3;
        private System.Windows.Forms.Label labelEI4;
        private System.Windows.Forms.Label labelEI3;
        private System.Windows.Forms.Label labelEI2;
        private System.Windows.Forms.Label labelEI1;
        private System.Windows.Forms.Label labelDI7;
        private System.Windows.Forms.Label labelDI6;
        private System.Windows.Forms.Label labelDI5;
        private System.Windows.Forms.Label labelDI4;
        private System.Windows.Forms.Label labelDI3;
        private System.Windows.Forms.Label labelDI2;
        private System.Windows.Forms.Label labelDI1;
        private System.Windows.Forms.Label labelAI8;
        private System.Windows.Forms.Label labelAI7;
        private System.Windows.Forms.Label labelAI6;
        private System.Windows.Forms.Label labelAI5;
        private System.Windows.Forms.Label labelAI4;
        private System.Windows.Forms.Label labelAI3;
        private System.Windows.Forms.Label labelAI2;
        private System.Windows.Forms.Label labelInputHeader2;
        private System.Windows.Forms.Label labelInputHeader1;
        private System.Windows.Forms.Label labelAI1;
        /// <summary>
        /// These row controls are placed into the six row lists by Initialize. Their order in those
        /// lists, not their order here, decides which model index each row uses.
        /// </summary>
        private IOPortControl labelControlAI1;
        private IOPortControl labelControlAO2;
        private IOPortControl labelControlAO1;
        private IOPortControl labelControlEO4;
        private IOPortControl labelControlEO3;
        private IOPortControl labelControlEO2;
        private IOPortControl labelControlEO1;
        private IOPortControl labelControlDO9;
        private IOPortControl labelControlDO8;
        private IOPortControl labelControlDO7;
        private IOPortControl labelControlDO6;
        private IOPortControl labelControlDO5;
        private IOPortControl labelControlDO4;
        private IOPortControl labelControlDO3;
        private IOPortControl labelControlDO2;
        private IOPortControl labelControlDO1;
        private IOPortControl labelControlEI4;
        private IOPortControl labelControlEI3;
        private IOPortControl labelControlEI2;
        private IOPortControl labelControlEI1;
        private IOPortControl labelControlDI7;
        private IOPortControl labelControlDI6;
        private IOPortControl labelControlDI5;
        private IOPortControl labelControlDI4;
        private IOPortControl labelControlDI3;
        private IOPortControl labelControlDI2;
        private IOPortControl labelControlDI1;
        private IOPortControl labelControlAI8;
        private IOPortControl labelControlAI7;
        private IOPortControl labelControlAI6;
        private IOPortControl labelControlAI5;
        private IOPortControl labelControlAI4;
        private IOPortControl labelControlAI3;
        private IOPortControl labelControlAI2;

    }
}
