/*
 * Pairs an optional monitoring timestamp, null by default, with an initially empty list of
 * function setting values.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	public class SettingStep25Model
	{
		//監視日時
		public DateTime? MonitorDateTime = null;
		public List<FuncSetValueSet> FuncSetValueList = new List<FuncSetValueSet>();
	}
}
