/*
 * Maps a unit's attribute code to three creators: its UnitAttribute subclass, its individual
 * monitor and its capability object. Create(adr, isVirtual) polls the unit attribute monitor
 * command, parses the reply into UnitAtrInfo and passes the codes to the second Create. That
 * overload looks the code up in the static table, falling back to the UNKNOWN unit with all
 * capabilities disabled for unlisted codes. It then builds the unit, stores its codes, and
 * attaches a monitor and capabilities built around the new unit. Several codes share classes; for
 * example, MC and CD both use the DC classes. The table is static and shared, and each factory
 * instance holds only the library it polls through.
 */
using System;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 属性コードから機種属性クラスを生成する
	/// </summary>
	internal partial class UnitAttributeFactory
	{
		/// <summary>
		/// Matches the (address, library) constructors of the unit classes, so table lambdas can
		/// call them directly.
		/// </summary>
		private delegate UnitAttribute UnitCreator(int adr, MainteToolNetLibrary lib);

		/// <summary>
		/// 属性コードごとの機種属性・個別監視・機能可否クラス。表に無いコードは UNKNOWN で扱う。
		/// </summary>
		private static readonly Dictionary<AttributeCodes, Tuple<UnitCreator, Func<UnitAttribute, IIndividualMonitor>, Func<UnitAttribute, IUnitEnables>>> _table =
			new Dictionary<AttributeCodes, Tuple<UnitCreator, Func<UnitAttribute, IIndividualMonitor>, Func<UnitAttribute, IUnitEnables>>>
		{
			{ AttributeCodes.TR, Entry((a, l) => new UnitAttributeTR(a, l), u => new IndividualMonitorTR(u), u => new IUnitEnablesTR(u)) },
			{ AttributeCodes.VR, Entry((a, l) => new UnitAttributeVR(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesVR(u)) },
			{ AttributeCodes.AN, Entry((a, l) => new UnitAttributeAN(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesAN(u)) },
			{ AttributeCodes.AM, Entry((a, l) => new UnitAttributeAM(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesAM(u)) },
			{ AttributeCodes.AR, Entry((a, l) => new UnitAttributeAR(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesAR(u)) },
			{ AttributeCodes.VC, Entry((a, l) => new UnitAttributeVC(a, l), u => new IndividualMonitorVC(u), u => new IUnitEnablesVC(u)) },
			{ AttributeCodes.BC, Entry((a, l) => new UnitAttributeBC(a, l), u => new IndividualMonitorBC(u), u => new IUnitEnablesBC(u)) },
			{ AttributeCodes.CC, Entry((a, l) => new UnitAttributeCC(a, l), u => new IndividualMonitorCC(u), u => new IUnitEnablesAllDisabled(u)) },
			{ AttributeCodes.DC, Entry((a, l) => new UnitAttributeDC(a, l), u => new IndividualMonitorDC(u), u => new IUnitEnablesDC(u)) },
			{ AttributeCodes.CA, Entry((a, l) => new UnitAttributeCA(a, l), u => new IndividualMonitorCA(u), u => new IUnitEnablesCA(u)) },
			{ AttributeCodes.VD, Entry((a, l) => new UnitAttributeVD(a, l), u => new IndividualMonitorVD(u), u => new IUnitEnablesVD(u)) },
			{ AttributeCodes.TU, Entry((a, l) => new UnitAttributeTU(a, l), u => new IndividualMonitorTU(u), u => new IUnitEnablesTU(u)) },
			{ AttributeCodes.CS, Entry((a, l) => new UnitAttributeCS(a, l), u => new IndividualMonitorCS(u), u => new IUnitEnablesCS(u)) },
			{ AttributeCodes.BS, Entry((a, l) => new UnitAttributeBS(a, l), u => new IndividualMonitorBS(u), u => new IUnitEnablesBC(u)) },
			{ AttributeCodes.SV, Entry((a, l) => new UnitAttributeSV(a, l), u => new IndividualMonitorSV(u), u => new IUnitEnablesSV(u)) },
			{ AttributeCodes.CL, Entry((a, l) => new UnitAttributeCL(a, l), u => new IndividualMonitorCH(u), u => new IUnitEnablesCL(u)) },
			{ AttributeCodes.DU, Entry((a, l) => new UnitAttributeDU(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesAllDisabled(u)) },
			{ AttributeCodes.DO, Entry((a, l) => new UnitAttributeDO(a, l), u => new IndividualMonitorDO(u), u => new IUnitEnablesDO(u)) },
			{ AttributeCodes.WH, Entry((a, l) => new UnitAttributeWH(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesWH(u)) },
			{ AttributeCodes.BU, Entry((a, l) => new UnitAttributeBU(a, l), u => new IndividualMonitorBU(u), u => new IUnitEnablesBU(u)) },
			{ AttributeCodes.DIF, Entry((a, l) => new UnitAttributeDIF(a, l), u => new IndividualMonitorDIF(u), u => new IUnitEnablesDIF(u)) },
			// OC, OS and RC have no capability class of their own in the tree (the base decides the OC functions from the
			// attribute), and OC no individual monitor of its own.
			{ AttributeCodes.OC, Entry((a, l) => new UnitAttributeOC(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesAllDisabled(u)) },
			{ AttributeCodes.OS, Entry((a, l) => new UnitAttributeOS(a, l), u => new IndividualMonitorOS(u), u => new IUnitEnablesAllDisabled(u)) },
			{ AttributeCodes.RC, Entry((a, l) => new UnitAttributeRC(a, l), u => new IndividualMonitorRC(u), u => new IUnitEnablesAllDisabled(u)) },
			{ AttributeCodes.CH, Entry((a, l) => new UnitAttributeCH(a, l), u => new IndividualMonitorCH(u), u => new IUnitEnablesCH(u)) },
			// Indoor units: the AC indoor unit's classes; CE and FU, which the drive operation and monitor tables treat with
			// IC, have none of their own and take the indoor unit's.
			{ AttributeCodes.IC, Entry((a, l) => new UnitAttributeAIC(a, l), u => new IndividualMonitorAIC(u), u => new IUnitEnablesAIC(u)) },
			{ AttributeCodes.CE, Entry((a, l) => new UnitAttributeIC(a, l), u => new IndividualMonitorAIC(u), u => new IUnitEnablesAIC(u)) },
			{ AttributeCodes.FU, Entry((a, l) => new UnitAttributeIC(a, l), u => new IndividualMonitorAIC(u), u => new IUnitEnablesAIC(u)) },
			// The measurement (MC) and old centralized (CD) controllers have no classes of their own: they take those of the
			// DC controller, whose settings and interlock screens they share.
			{ AttributeCodes.MC, Entry((a, l) => new UnitAttributeDC(a, l), u => new IndividualMonitorDC(u), u => new IUnitEnablesDC(u)) },
			{ AttributeCodes.CD, Entry((a, l) => new UnitAttributeDC(a, l), u => new IndividualMonitorDC(u), u => new IUnitEnablesDC(u)) },
		};

		/// <summary>
		/// Lets each table row be written with three lambdas; the typed parameters fix each
		/// lambda's delegate type.
		/// </summary>
		private static Tuple<UnitCreator, Func<UnitAttribute, IIndividualMonitor>, Func<UnitAttribute, IUnitEnables>> Entry(
			UnitCreator unit, Func<UnitAttribute, IIndividualMonitor> monitor, Func<UnitAttribute, IUnitEnables> enables)
		{
			return Tuple.Create(unit, monitor, enables);
		}

		private readonly MainteToolNetLibrary _lib;

		internal UnitAttributeFactory(MainteToolNetLibrary lib)
		{
			_lib = lib;
		}

		/// <summary>
		/// ユニット属性をモニタして機種属性クラスを生成する。応答が無ければnull。
		/// </summary>
		internal UnitAttribute Create(int adr, bool isVirtual)
		{
			// isVirtual is passed to Polling unchanged. The raw reply is kept so it can be stored
			// on the unit after creation.
			string res = _lib.MonManager.Polling(MnetSendCommands.UnitAtrMon, adr, isVirtual);
			UnitAtrInfo info;
			// Any result other than OK, such as no answer or a bad answer, returns null, so
			// callers must check for null before using the unit.
			if (MnetCommandsAnalyzer.UnitAtrMonRes(res, out info) != MnetCommandAnalyzerResult.OK)
			{
				return null;
			}
			// The codes come from the parsed reply; the table lookup happens in the overload
			// below.
			UnitAttribute ua = Create(adr, info.AttributeCode, info.KisyuCode, info.FactoryPlaceCode);
			// Stored only after construction, so the unit keeps the exact reply it was built from.
			ua.SetUnitAttrRes(res);
			return ua;
		}

		/// <summary>
		/// 属性コードに対応する機種属性クラスを生成する
		/// </summary>
		internal UnitAttribute Create(int adr, int attributeCode, int kisyuCode, int factoryPlaceCode)
		{
			Tuple<UnitCreator, Func<UnitAttribute, IIndividualMonitor>, Func<UnitAttribute, IUnitEnables>> entry;
			// The int is cast to AttributeCodes without a range check, so a value no row lists,
			// such as 999, simply misses the lookup.
			if (!_table.TryGetValue((AttributeCodes)attributeCode, out entry))
			{
				// A fresh fallback row is built on each miss, giving UnitAttributeUNKNOWN with
				// IndividualMonitorUNKNOWN and IUnitEnablesAllDisabled.
				entry = Entry((a, l) => new UnitAttributeUNKNOWN(a, l), u => new IndividualMonitorUNKNOWN(u), u => new IUnitEnablesAllDisabled(u));
			}
			// The unit constructors preset their codes to placeholders such as MnetConst.NullCode,
			// so SetUnitAttributeCode must follow to store the real ones.
			UnitAttribute ua = entry.Item1(adr, _lib);
			ua.SetUnitAttributeCode(adr, attributeCode, kisyuCode, factoryPlaceCode);
			// The monitor and capability objects receive the unit only after its codes are set.
			// Building them earlier would hand them a unit still holding placeholder codes.
			ua.SetIIndividualMonitor(entry.Item2(ua));
			ua.SetIUnitEnables(entry.Item3(ua));
			return ua;
		}
	}
}
