/*
 * Shows a three-page dialog of LAN connection messages, stepping between pages with Prev and Next
 * and closing as Cancel before the first page or Yes after the last. OnLoad fills four picture
 * boxes with images from the online-function object and shows page 0. Each button handler moves
 * the shared _currentIndex and calls ChangeDisplay, which makes exactly one of the three panels
 * visible. The check box appears only on the last page, and its state is saved through
 * SettingManager only when Next finishes the dialog.
 */
#region Using Directives

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// LANŚÄÚgĎżŤÓłűîńLANŚÄÚgĎżŤÓóĖ
    /// </summary>
    public class LanConnectionMessageForm : AbstractForm
    {

        #region ÉtÉBÅ[ÉãÉh

        /// <summary>
        /// ĆÁćłÔį
        /// </summary>
        private int _currentIndex = 0;

        #endregion ÉtÉBÅ[ÉãÉh

        #region ÉRÉďÉ|Å[ÉlÉďÉg

        /// <summary>
        /// Ä╣ő╚āRāōā|â[ālā“āg
        /// </summary>
        private IContainer components;

        #endregion ÉRÉďÉ|Å[ÉlÉďÉg

        #region ÉRÉďÉXÉgÉâÉNÉ^Ç─ÉfÉXÉgÉâÉNÉ^

        /// <summary>
        /// âFłs×ŞłŁž┌héĶž▌ĺŠąŠžmā_āCāAāŹāOā{âbāNāX
        /// </summary>
        public LanConnectionMessageForm()
        {
            // Creates and lays out all controls and hooks the Load and button Click handlers, so
            // the picture boxes used by OnLoad exist before it runs.
            this.InitializeComponent();
        }

        #endregion ÉRÉďÉXÉgÉâÉNÉ^Ç─ÉfÉXÉgÉâÉNÉ^

        #region āCāxāōāg

        /// <summary>
        /// ātā@āCāŗ
        /// </summary>
        /// <param name="sender">āCāxāōāgÉ­Égÿded¤╠à│tüMé│é°éĶ</param>
        /// <param name="e">āCāxāōāgā@āCā“ā└āNāWāFāNālé¬addé│éĻé─éóéķé®</param>
        private void OnLoad(object sender, EventArgs e)
        {
            //āCāėājěµÉ▌ÆĶ
            this.PictureBox_MesImage1.Image = MainProcess.FunctionBehavior.IFunctionOnlineMain.GetLanConnectionMessageImage1();
            // The image getters are not paired by number: PictureBox_MesImage4, on the first
            // panel, gets the second image, and PictureBox_MesImage2, on the third panel, gets the
            // fourth.
            this.PictureBox_MesImage4.Image = MainProcess.FunctionBehavior.IFunctionOnlineMain.GetLanConnectionMessageImage2();
            this.PictureBox_MesImage3.Image = MainProcess.FunctionBehavior.IFunctionOnlineMain.GetLanConnectionMessageImage3();
            this.PictureBox_MesImage2.Image = MainProcess.FunctionBehavior.IFunctionOnlineMain.GetLanConnectionMessageImage4();

            //ĆÁłöee³é
            this.ChangeDisplay(this._currentIndex);
        }

        /// <summary>
        /// é╗é╠æO
        /// </summary>
        /// <param name="sender">āCāxāōāgÉ­Égÿded¤╠à│tüMé│é°éĶ</param>
        /// <param name="e">āCāxāōāgā@āCā“ā└āNāWāFāNālé¬addé│éĻé─éóéķé®</param>
        private void OnClickPrev(object sender, EventArgs e)
        {
            this._currentIndex--;
            // Stepping back from page 0 gives -1, which closes the dialog as Cancel without
            // redrawing or saving the check box; from index 1 the index goes to 0 and the first
            // panel is shown.
            if (this._currentIndex < 0)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            //ĆÁłöee³é
            this.ChangeDisplay(this._currentIndex);

        }

        /// <summary>
        /// é╗é╠ÄŤ
        /// </summary>
        /// <param name="sender">āCāxāōāgÉ­Égÿded¤╠à│tüMé│é°éĶ</param>
        /// <param name="e">āCāxāōāgā@āCā“ā└āNāWāFāNālé¬addé│éĻé─éóéķé®</param>
        private void OnClickNext(object sender, EventArgs e)
        {
            this._currentIndex++;
            // 3 is one past the last page index, so Next on page 2 (index becomes 3) ends the
            // dialog instead of calling ChangeDisplay with a value it has no case for.
            if (this._currentIndex >= 3)
            {
                //DBés×ŞłŁž┌ē§æ╠
                this.LanConnectionMessageFormCheckBoxProcess();
                // The check box value is stored before the dialog result is set, which closes the
                // form when it is shown modally.
                this.DialogResult = DialogResult.Yes;
                return;
            }
            //ĆÁłöee³é
            this.ChangeDisplay(this._currentIndex);
        }

        #endregion āCāxāōāg

        #region éťé╠æ╝é╠āüā\ābāh

        /// <param name="value">Éš¢Å░═řæŠāéü[āh</param>
        private void ChangeDisplay(int value)
        {
            // Values outside 0 to 2 fall to default and leave the current visibility unchanged;
            // both button handlers keep the index in that range before calling.
            switch (value)
            {
                //āpāmāŗüF1
                case 0:
                    this.Panel_Message1.Visible = true;
                    this.Panel_Message2.Visible = false;
                    this.Panel_Message3.Visible = false;
                    this.CheckBox_LanConnectionMessage.Visible = false;
                    break;
                //āpāmāŗüF2
                case 1:
                    this.Panel_Message1.Visible = false;
                    this.Panel_Message2.Visible = true;
                    this.Panel_Message3.Visible = false;
                    this.CheckBox_LanConnectionMessage.Visible = false;
                    break;
                //āpāmāŗüF3
                case 2:
                    this.Panel_Message1.Visible = false;
                    this.Panel_Message2.Visible = false;
                    this.Panel_Message3.Visible = true;
                    // The check box is shown only on the last page, the page whose Next button
                    // saves it.
                    this.CheckBox_LanConnectionMessage.Visible = true;
                    break;
                default:
                    break;
            }
        }

        private void LanConnectionMessageFormCheckBoxProcess()
        {
            //ŹņśŌ¼č
            SettingManager settingManager = new SettingManager();
            // A new SettingManager is created for each save, and the check box's Checked value is
            // passed to it unchanged.
            settingManager.SetIsLanConnectionMessage(this.CheckBox_LanConnectionMessage.Checked);
        }

        #endregion

        #region ÉjÉÖĀ[ÉgÉčÉJÉXÉ^ÉÄź╝ĢW āLāĮāCäwÉŹ

        /// <param name="disposing">true é¬ä«é™Ģsē┬ÅuźĶüAźĘ╣ Çņ┬XéŌü@ö▒éĘé┘é­ü@ĆÖ┴ā╚ü@ěÜěŠ Çņ┬XéŌü@ö▒é│é╚éóé╠é­ü@false</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from Dispose(true) and only if it is
            // non-null; the base class then releases the form itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Ęŗ×čé╔ČŠ┤é│é╠éń

        /// <summary>
        /// Each control's text, position and image come from the form's resources through
        /// ApplyResources; layout is suspended while the panels are filled and resumed at the end
        /// so it is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanConnectionMessageForm));
            this.CheckBox_LanConnectionMessage = new System.Windows.Forms.CheckBox();
            this.Button_Next = new System.Windows.Forms.Button();
            this.Button_Prev = new System.Windows.Forms.Button();
            this.Panel_Message1 = new System.Windows.Forms.Panel();
            this.Label_Message2 = new System.Windows.Forms.Label();
            this.Label_Message1 = new System.Windows.Forms.Label();
            this.PictureBox_MesImage4 = new System.Windows.Forms.PictureBox();
            this.Label_MesTop2 = new System.Windows.Forms.Label();
            this.PictureBox_MesImage1 = new System.Windows.Forms.PictureBox();
            this.Label_MesTop1 = new System.Windows.Forms.Label();
            this.Panel_Message2 = new System.Windows.Forms.Panel();
            this.PictureBox_MesImage3 = new System.Windows.Forms.PictureBox();
            this.Label_MesText2 = new System.Windows.Forms.Label();
            this.Panel_Message3 = new System.Windows.Forms.Panel();
            this.PictureBox_MesImage2 = new System.Windows.Forms.PictureBox();
            this.Label_MesText3 = new System.Windows.Forms.Label();
            this.Panel_Message1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_MesImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_MesImage1)).BeginInit();
            this.Panel_Message2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_MesImage3)).BeginInit();
            this.Panel_Message3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_MesImage2)).BeginInit();
            this.SuspendLayout();
            // 
            // CheckBox_LanConnectionMessage
            // 
            resources.ApplyResources(this.CheckBox_LanConnectionMessage, "CheckBox_LanConnectionMessage");
            this.CheckBox_LanConnectionMessage.Name = "CheckBox_LanConnectionMessage";
            this.CheckBox_LanConnectionMessage.UseVisualStyleBackColor = true;
            // 
            // Button_Next
            // 
            resources.ApplyResources(this.Button_Next, "Button_Next");
            this.Button_Next.Name = "Button_Next";
            this.Button_Next.UseVisualStyleBackColor = true;
            this.Button_Next.Click += new System.EventHandler(this.OnClickNext);
            // 
            // Button_Prev
            // 
            resources.ApplyResources(this.Button_Prev, "Button_Prev");
            this.Button_Prev.Name = "Button_Prev";
            this.Button_Prev.UseVisualStyleBackColor = true;
            this.Button_Prev.Click += new System.EventHandler(this.OnClickPrev);
            // 
            // Panel_Message1
            // 
            this.Panel_Message1.Controls.Add(this.Label_Message2);
            this.Panel_Message1.Controls.Add(this.Label_Message1);
            this.Panel_Message1.Controls.Add(this.PictureBox_MesImage4);
            this.Panel_Message1.Controls.Add(this.Label_MesTop2);
            this.Panel_Message1.Controls.Add(this.PictureBox_MesImage1);
            this.Panel_Message1.Controls.Add(this.Label_MesTop1);
            resources.ApplyResources(this.Panel_Message1, "Panel_Message1");
            this.Panel_Message1.Name = "Panel_Message1";
            // 
            // Label_Message2
            // 
            resources.ApplyResources(this.Label_Message2, "Label_Message2");
            this.Label_Message2.Name = "Label_Message2";
            // 
            // Label_Message1
            // 
            resources.ApplyResources(this.Label_Message1, "Label_Message1");
            this.Label_Message1.Name = "Label_Message1";
            // 
            // PictureBox_MesImage4
            // 
            resources.ApplyResources(this.PictureBox_MesImage4, "PictureBox_MesImage4");
            this.PictureBox_MesImage4.Name = "PictureBox_MesImage4";
            this.PictureBox_MesImage4.TabStop = false;
            // 
            // Label_MesTop2
            // 
            resources.ApplyResources(this.Label_MesTop2, "Label_MesTop2");
            this.Label_MesTop2.Name = "Label_MesTop2";
            // 
            // PictureBox_MesImage1
            // 
            resources.ApplyResources(this.PictureBox_MesImage1, "PictureBox_MesImage1");
            this.PictureBox_MesImage1.Name = "PictureBox_MesImage1";
            this.PictureBox_MesImage1.TabStop = false;
            // 
            // Label_MesTop1
            // 
            resources.ApplyResources(this.Label_MesTop1, "Label_MesTop1");
            this.Label_MesTop1.Name = "Label_MesTop1";
            // 
            // Panel_Message2
            // 
            this.Panel_Message2.Controls.Add(this.PictureBox_MesImage3);
            this.Panel_Message2.Controls.Add(this.Label_MesText2);
            resources.ApplyResources(this.Panel_Message2, "Panel_Message2");
            this.Panel_Message2.Name = "Panel_Message2";
            // 
            // PictureBox_MesImage3
            // 
            resources.ApplyResources(this.PictureBox_MesImage3, "PictureBox_MesImage3");
            this.PictureBox_MesImage3.Name = "PictureBox_MesImage3";
            this.PictureBox_MesImage3.TabStop = false;
            // 
            // Label_MesText2
            // 
            resources.ApplyResources(this.Label_MesText2, "Label_MesText2");
            this.Label_MesText2.Name = "Label_MesText2";
            // 
            // Panel_Message3
            // 
            this.Panel_Message3.Controls.Add(this.PictureBox_MesImage2);
            this.Panel_Message3.Controls.Add(this.Label_MesText3);
            resources.ApplyResources(this.Panel_Message3, "Panel_Message3");
            this.Panel_Message3.Name = "Panel_Message3";
            // 
            // PictureBox_MesImage2
            // 
            resources.ApplyResources(this.PictureBox_MesImage2, "PictureBox_MesImage2");
            this.PictureBox_MesImage2.Name = "PictureBox_MesImage2";
            this.PictureBox_MesImage2.TabStop = false;
            // 
            // Label_MesText3
            // 
            resources.ApplyResources(this.Label_MesText3, "Label_MesText3");
            this.Label_MesText3.Name = "Label_MesText3";
            // 
            // LanConnectionMessageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.CheckBox_LanConnectionMessage);
            this.Controls.Add(this.Button_Next);
            this.Controls.Add(this.Button_Prev);
            this.Controls.Add(this.Panel_Message1);
            this.Controls.Add(this.Panel_Message2);
            this.Controls.Add(this.Panel_Message3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LanConnectionMessageForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Panel_Message1.ResumeLayout(false);
            this.Panel_Message1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_MesImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_MesImage1)).EndInit();
            this.Panel_Message2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_MesImage3)).EndInit();
            this.Panel_Message3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_MesImage2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Control fields set up by InitializeComponent; the three panels hold the page contents
        /// that ChangeDisplay switches between.
        /// </summary>
        private System.Windows.Forms.Button Button_Prev;
        private System.Windows.Forms.Button Button_Next;
        private System.Windows.Forms.Panel Panel_Message1;
        private System.Windows.Forms.Label Label_Message2;
        private System.Windows.Forms.Label Label_Message1;
        private System.Windows.Forms.PictureBox PictureBox_MesImage4;
        private System.Windows.Forms.Label Label_MesTop2;
        private System.Windows.Forms.PictureBox PictureBox_MesImage1;
        private System.Windows.Forms.Label Label_MesTop1;
        private System.Windows.Forms.Panel Panel_Message2;
        private System.Windows.Forms.PictureBox PictureBox_MesImage3;
        private System.Windows.Forms.Label Label_MesText2;
        private System.Windows.Forms.Panel Panel_Message3;
        private System.Windows.Forms.PictureBox PictureBox_MesImage2;
        private System.Windows.Forms.Label Label_MesText3;
        private CheckBox CheckBox_LanConnectionMessage;
        #endregion

    }
}
