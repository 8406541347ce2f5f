/*
 * Lays out a valve diagram of seven VBControl instances with fixed labels on a transparent panel,
 * and registers them with the base class's valve collections. Six valves go into vbControlArray,
 * where their array position becomes the index passed to Initialize; the emergency-fill valve is
 * stored under eVBKind.EmgFill in vbControlDict and initialized without an index.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
	public class VBvSettingControl : AbstractVBSettingControl, IValveSettingControl
	{
		readonly IContainer components;
		private System.Windows.Forms.Label lab12;
		private System.Windows.Forms.Label lab14;
		private System.Windows.Forms.Label lab23;
		private System.Windows.Forms.Panel canvas;
		private System.Windows.Forms.Label lab01;
		private VBControl vbSuction;
		private VBControl vbLiquid;
		private VBControl vbRefill;
		private VBControl vbHot;
		private VBControl vbBypass;
		private VBControl vbDischarge;
		private VBControl vbEmgFill;
		private System.Windows.Forms.Label labLN61I;
		private System.Windows.Forms.Label lab33;
		private System.Windows.Forms.Label labLN62I;
		private System.Windows.Forms.Label labLN61O;
		private System.Windows.Forms.Label labLN51I;
		private System.Windows.Forms.Label labLN52I;
		public VBvSettingControl()
		{
			InitializeComponent();
			// Array order fixes each valve's index: Suction 0, Liquid 1, Refill 2, Hot 3, Bypass
			// 4, Discharge 5; reordering these entries changes which index each valve receives.
			vbControlArray = new VBControl[] {
				vbSuction,
				vbLiquid,
				vbRefill,
				vbHot,
				vbBypass,
				vbDischarge
			};
			vbControlDict[eVBKind.EmgFill] = vbEmgFill;
			for (int i = 0; i < vbControlArray.Length; i++)
			{
				vbControlArray[i].Initialize(null, i);
			}
			// Every dictionary entry, EmgFill included, is initialized with a null index, separate
			// from the numbered valves above.
			foreach (KeyValuePair<eVBKind, VBControl> val in vbControlDict)
			{
				val.Value.Initialize(null, null);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VBvSettingControl));
			lab12 = new System.Windows.Forms.Label();
			lab14 = new System.Windows.Forms.Label();
			lab23 = new System.Windows.Forms.Label();
			lab01 = new System.Windows.Forms.Label();
			canvas = new System.Windows.Forms.Panel();
			lab33 = new System.Windows.Forms.Label();
			labLN52I = new System.Windows.Forms.Label();
			vbEmgFill = new VBControl();
			labLN51I = new System.Windows.Forms.Label();
			labLN62I = new System.Windows.Forms.Label();
			labLN61O = new System.Windows.Forms.Label();
			labLN61I = new System.Windows.Forms.Label();
			vbBypass = new VBControl();
			vbDischarge = new VBControl();
			vbRefill = new VBControl();
			vbHot = new VBControl();
			vbLiquid = new VBControl();
			vbSuction = new VBControl();
			canvas.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.lab12, "lab12");
			this.lab12.Name = "lab12";
			resources.ApplyResources(this.lab14, "lab14");
			this.lab14.Name = "lab14";
			resources.ApplyResources(this.lab23, "lab23");
			this.lab23.Name = "lab23";
			resources.ApplyResources(this.lab01, "lab01");
			this.lab01.Name = "lab01";
			this.canvas.BackColor = System.Drawing.Color.Transparent;
			this.canvas.Controls.Add(this.lab33);
			this.canvas.Controls.Add(this.labLN52I);
			this.canvas.Controls.Add(this.vbEmgFill);
			this.canvas.Controls.Add(this.labLN51I);
			this.canvas.Controls.Add(this.labLN62I);
			this.canvas.Controls.Add(this.labLN61O);
			this.canvas.Controls.Add(this.labLN61I);
			this.canvas.Controls.Add(this.vbBypass);
			this.canvas.Controls.Add(this.vbDischarge);
			this.canvas.Controls.Add(this.vbRefill);
			this.canvas.Controls.Add(this.vbHot);
			this.canvas.Controls.Add(this.vbLiquid);
			this.canvas.Controls.Add(this.lab01);
			this.canvas.Controls.Add(this.vbSuction);
			this.canvas.Controls.Add(this.lab23);
			this.canvas.Controls.Add(this.lab12);
			this.canvas.Controls.Add(this.lab14);
			resources.ApplyResources(this.canvas, "canvas");
			this.canvas.Name = "canvas";
			resources.ApplyResources(this.lab33, "lab33");
			this.lab33.Name = "lab33";
			resources.ApplyResources(this.labLN52I, "labLN52I");
			this.labLN52I.Name = "labLN52I";
			resources.ApplyResources(this.vbEmgFill, "vbEmgFill");
			this.vbEmgFill.Name = "vbEmgFill";
			this.vbEmgFill.VBNo = 0;
			resources.ApplyResources(this.labLN51I, "labLN51I");
			this.labLN51I.Name = "labLN51I";
			resources.ApplyResources(this.labLN62I, "labLN62I");
			this.labLN62I.Name = "labLN62I";
			resources.ApplyResources(this.labLN61O, "labLN61O");
			this.labLN61O.Name = "labLN61O";
			resources.ApplyResources(this.labLN61I, "labLN61I");
			this.labLN61I.Name = "labLN61I";
			resources.ApplyResources(this.vbBypass, "vbBypass");
			this.vbBypass.Name = "vbBypass";
			this.vbBypass.VBNo = 0;
			resources.ApplyResources(this.vbDischarge, "vbDischarge");
			this.vbDischarge.Name = "vbDischarge";
			this.vbDischarge.VBNo = 0;
			resources.ApplyResources(this.vbRefill, "vbRefill");
			this.vbRefill.Name = "vbRefill";
			this.vbRefill.VBNo = 0;
			resources.ApplyResources(this.vbHot, "vbHot");
			this.vbHot.Name = "vbHot";
			this.vbHot.VBNo = 0;
			resources.ApplyResources(this.vbLiquid, "vbLiquid");
			this.vbLiquid.Name = "vbLiquid";
			this.vbLiquid.VBNo = 0;
			resources.ApplyResources(this.vbSuction, "vbSuction");
			this.vbSuction.Name = "vbSuction";
			this.vbSuction.VBNo = 0;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.canvas);
			this.Name = "VBvSettingControl";
			this.Controls.SetChildIndex(this.canvas, 0);
			this.canvas.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
