using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Log;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
	// Refrigerant-circuit diagram members of MonitorMain (moved out of MonitorMain.cs; nothing in the tree
	// opens the circuit view, README).
	internal partial class MonitorMain
	{
		public List<RcDispModel> GetRcDispModel()
		{
			// The library picks the systems it can draw and their units; each becomes the monitor's own model
			// (the view is RefrigerantCircuitChildForm). A unit carries the library's area name, whose panel
			// (area name + "Pnl") DrawContents looks for.
			return new RcDiagramLibrary(MainProcess.mtNetLibrary, this.monitorLib).GetRcDispModel(!MainProcess.FunctionBehavior.IsEnglish)
				.Select(model => new RcDispModel
				{
					Title = model.Title,
					ContentFilePath = model.ContentFilePath,
					UnitInfo = model.UnitInfo.Select(unit => new RcDispUnitInfoModel(MainProcess.mtNetLibrary.UnitAttributeInfo[unit.Address], unit.RepresentativeAdrs, unit.ContentFilePath)
					{
						AttributeCode = unit.AttributeCode,
						TableAttributeName = unit.GetAreaName()
					}).ToList()
				}).ToList();
		}

		public bool GetIdentificationModelList(UnitAttribute refAttr, out List<string> modelList)
		{
			return new RcDiagramLibrary(MainProcess.mtNetLibrary, this.monitorLib).GetIdentificationModelList(refAttr, out modelList);
		}

		public List<RcDispUnitInfoModel> GetRcDispUnitInfoModel(UnitAttribute refAttr)
		{
			// Paired CH units show the unit and its paired CL address.
			if (RcDiagramLibrary.IsRcDiagramCH(refAttr, MainProcess.mtNetLibrary))
			{
				UnitAttributeCH unitAttributeCH = (UnitAttributeCH)refAttr;
				return this.toRcDispUnitInfoModels(refAttr, new int[]
				{
					unitAttributeCH.Address,
					unitAttributeCH.PairedCLAddress
				});
			}
			// Other units without IsRAC_MSeries() show the reference unit followed by every unit
			// in its connection list.
			if (!refAttr.IsRAC_MSeries())
			{
				List<int> list = new List<int>
				{
					refAttr.Address
				};
				list.AddRange(from con in refAttr.ConnectInfo.UnitList
				select con.Address);
				return this.toRcDispUnitInfoModels(refAttr, list);
			}
			List<RcDispUnitInfoModel> list2 = this.toRcDispUnitInfoModels(refAttr, new int[]
			{
				refAttr.Address
			});
			if (!list2.Any<RcDispUnitInfoModel>())
			{
				return new List<RcDispUnitInfoModel>();
			}
			// For IsRAC_MSeries() units, the first model's attribute code is overwritten with 131,
			// and the monitored units are added against one shared content file.
			list2[0].AttributeCode = 131;
			string path;
			if (!RefrigerantCircuitLibrary.TryGetIcXamlNameFromOcInfo(refAttr, out path))
			{
				// Without a file from the OC info, two or more monitored units use
				// "ContentOC.xaml" and a single unit uses "ContentIC_SL.xaml".
				path = ((this.unitAddress.Length >= 2) ? "ContentOC.xaml" : "ContentIC_SL.xaml");
			}
			string rcContentPath = RefrigerantCircuitLibrary.getRcContentPath(path);
			// If that content file is missing, only the reference unit's model is returned.
			if (File.Exists(rcContentPath))
			{
				list2.AddRange(from ad in this.unitAddress
				select new RcDispUnitInfoModel(MainProcess.mtNetLibrary.UnitAttributeInfo[ad], refAttr.Address, rcContentPath));
			}
			return list2;
		}

		private List<RcDispUnitInfoModel> toRcDispUnitInfoModels(UnitAttribute refAttr, IEnumerable<int> addressList)
		{
			List<RcDispUnitInfoModel> list = new List<RcDispUnitInfoModel>();
			UnitAttribute[] array = this.toOrderedUnitAttrs(addressList).ToArray<UnitAttribute>();
			// text is each lookup's out value: the path found for that unit.
			string text = null;
			foreach (UnitAttribute unitAttribute in array)
			{
				// Only monitored units get a model; null entries from the ordering are skipped.
				if (unitAttribute != null && this.unitAddress.Contains(unitAttribute.Address))
				{
					if (unitAttribute.IsPumyUnit() || this.monitorLib.JudgeTrendDispEnabled(unitAttribute))
					{
						List<string> list2;
						// A Pumy unit without a type name is shown only when model selection is
						// allowed and at least one identification model exists for it.
						if (!unitAttribute.IsTypeNameLessPumyUnit() || (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanModelSelect() && this.GetIdentificationModelList(unitAttribute, out list2) && list2.Count != 0))
						{
							if (RefrigerantCircuitLibrary.GetRcUnitContentFilePath(unitAttribute, refAttr, array, out text) && File.Exists(text))
							{
								RcDispUnitInfoModel item = new RcDispUnitInfoModel(unitAttribute, refAttr.Address, text);
								list.Add(item);
							}
						}
					}
				}
			}
			return list;
		}

		private IEnumerable<UnitAttribute> toOrderedUnitAttrs(IEnumerable<int> addressList)
		{
			return new RcDiagramLibrary(MainProcess.mtNetLibrary, this.monitorLib).getOrderedUnitAttrs(addressList);
		}

	}
}
