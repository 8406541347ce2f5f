/*
 * Produces the column titles and per-unit text rows of the main screen's unit information, reading
 * units from UnitAttributeInfo. GetIndividualInfo builds one row whose 22 entries line up with
 * IndividualInfoTitle. GetIndirectInfo builds one three-entry row per managed unit, matching
 * IndirectInfoTitle. The title getters hand out copies of the static arrays.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// メイン画面・システム情報のユニット情報（単体情報と管理ユニット情報）の項目名と値
    /// 項目名はライブラリのユニット情報の名前をそのまま使う
    /// </summary>
    public class MainFormLib
    {
        private static readonly string[] IndividualInfoTitle =
        {
            "UnitTypeName", "SerialNumber", "Address", "AttributeName", "SoftwareVersion", "SubSoftwareVersion",
            "Capacity", "SubNo", "UnitType", "BranchNo", "GroupNo", "MonitorCommGeneration", "UnitPowerStatus",
            "InternalBit", "ProductBrandUnitTypeName", "AttributeCode", "KisyuCode", "FactoryPlaceCode", "MSpec",
            "TypeCode", "MVersion", "UnitAttrRes",
        };

        private static readonly string[] IndirectInfoTitle = { "Address", "AttributeName", "UnitTypeName" };

        private readonly MainteToolNetLibrary _mtNetPack;

        public MainFormLib(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>単体情報の項目名</summary>
        public string[] GetIndividualInfoTitle()
        {
            // Clone gives a new array on each call, so a caller that edits the returned titles
            // cannot change the list other callers see.
            return (string[])IndividualInfoTitle.Clone();
        }

        /// <summary>管理ユニット情報の項目名</summary>
        public string[] GetIndirectInfoTitle()
        {
            return (string[])IndirectInfoTitle.Clone();
        }

        /// <summary>アドレスのユニットの単体情報（項目名と同じ並び）</summary>
        public string[] GetIndividualInfo(int address)
        {
            // The unit is looked up in the library held by this object, while GetIndirectInfo uses
            // the library stored on the unit itself.
            return GetIndividualInfo(_mtNetPack.UnitAttributeInfo[address]);
        }

        /// <summary>ユニットの単体情報（項目名と同じ並び）</summary>
        public string[] GetIndividualInfo(UnitAttribute unit)
        {
            // Capacity, branch and group exist only on units that carry them; others stay empty.
            string capacity = unit is IBranchController ? ((IBranchController)unit).Capacity.ToString()
                            : unit is IOperationStatus ? ((IOperationStatus)unit).Capacity.ToString() : "";
            // as yields null for units without IIndoorSeries, so branch and group fall back to
            // empty text below; a unit that is both IBranchController and IOperationStatus reports
            // the IBranchController capacity, since that test runs first.
            IIndoorSeries series = unit as IIndoorSeries;
            // Entries must stay in IndividualInfoTitle's order: adding or moving one here without
            // the same change there shifts every later value under the wrong title.
            return new[]
            {
                unit.UnitTypeName, unit.SerialNumber, unit.Address.ToString(), unit.AttributeName, unit.SoftwareVersion,
                unit.SubSoftwareVersion, capacity, unit.SubNo, unit.UnitType,
                series == null ? "" : series.BranchNo.ToString(), series == null ? "" : series.GroupNo.ToString(),
                unit.MonitorCommGeneration.ToString(), unit.UnitPowerStatus.ToString(), unit.InternalBit.ToString(),
                unit.ProductBrandUnitTypeName, unit.AttributeCode.ToString(), unit.KisyuCode.ToString(),
                unit.FactoryPlaceCode.ToString(), unit.MSpec.ToString(), unit.TypeCode.ToString(), unit.MVersion, unit.UnitAttrRes,
            };
        }

        /// <summary>ユニットが管理するユニットごとの情報（アドレス・属性名・形名）</summary>
        public List<string[]> GetIndirectInfo(UnitAttribute unit)
        {
            // The managed units are looked up in the unit's own library, which may be an offline one.
            return unit.IndirectUnits.Addresses
                .Select(address => unit.MainteToolNetLibrary.UnitAttributeInfo[address])
                .Select(managed => new[] { managed.Address.ToString(), managed.AttributeName, managed.UnitTypeName })
                .ToList();
        }
    }
}
