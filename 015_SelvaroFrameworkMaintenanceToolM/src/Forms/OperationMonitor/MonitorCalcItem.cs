/*
 * Models calculated monitor items as expression trees of CalcValueBase nodes: leaf Value nodes
 * either return a fixed ItemValue or read a monitor string through a caller-supplied delegate, and
 * operator nodes combine the results of their children. A MonitorCalcItem holds one tree plus an
 * optional CalcCondition. TryCalc first asks GetCalcObj whether the unit attribute matches, then
 * evaluates the tree, passing the same delegate down to every leaf. A missing reading, a failed
 * parse, a missing operand or an arithmetic exception becomes null, and that null travels up so
 * TryCalc reports false. GetPresetItems builds the preset items by running expression text through
 * the parser it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    public class MonitorCalcItem
    {
        public enum eKind
        {
            User = 0,
            Preset = 1,
        }
        public eKind Kind { get; set; }
        public int No { get; private set; }
        public bool Enable { get; set; }
        public string TableAttr { get; private set; }
        public string Name { get; private set; }
        public string DispValue { get; private set; }
        public CalcCondition IsTargetUnit { get; private set; }

        public const int TABLE_NO_COMPITEM = 254;
        public const int TABLE_NO_COMP_PRESET = 100;
        /// <summary>
        /// TableNo depends only on Kind: Preset gives TABLE_NO_COMP_PRESET and User gives
        /// TABLE_NO_COMPITEM.
        /// </summary>
        public int TableNo
        {
            get
            {
                if(Kind == eKind.Preset)
                    return TABLE_NO_COMP_PRESET;
                else
                    return TABLE_NO_COMPITEM;
            }
        }

        /// <summary>
        /// Root of the expression tree handed out by GetCalcObj; when it is null, TryCalc yields
        /// false.
        /// </summary>
        private CalcValueBase _val;
        
        public MonitorCalcItem(
            eKind kind, int no, bool enable, string attr, string name, CalcValueBase val, string dispVal, CalcCondition cond = null)
        {
            Kind = kind;
            No = no;
            Enable = enable;
            TableAttr = attr;
            Name = name;
            _val = val;
            DispValue = dispVal;
            IsTargetUnit = cond;
        }

        /// <summary>
        /// Returns false both when the unit fails IsTargetUnit and when the tree evaluates to null;
        /// in either case value is null.
        /// </summary>
        public bool TryCalc(UnitAttribute unitAtr, Func<Value, IEnumerable<string>> getValue, out decimal? value)
        {
            value = GetCalcObj(unitAtr)?.Calc(getValue);

            return value.HasValue;
        }

        /// <summary>
        /// A null IsTargetUnit means the item applies to every unit; otherwise the condition alone
        /// decides.
        /// </summary>
        public CalcValueBase GetCalcObj(UnitAttribute unitAtr)
        {
            if(IsTargetUnit == null || IsTargetUnit.IsMatch(unitAtr))
                return _val;
            return null;
        }

        #region プリセット系項目データ
        internal static IEnumerable<MonitorCalcItem> GetPresetItems(MonitorTrendForm.CalcExpressionParser exParser)
        {
            List<MonitorCalcItem> ret = new List<MonitorCalcItem>();
            // Local function that appends to ret. The flag returned by TryParse is discarded, so
            // the item is added whatever TryParse returns, with the raw text kept as DispValue.
            void AddPreset(int no, string tableAttr, string name, string val, CalcCondition cond)
            {
                exParser.TryParse(tableAttr, val, out _, out var outVal);
                ret.Add(new MonitorCalcItem(
                    MonitorCalcItem.eKind.Preset, no,
                    true, 
                    tableAttr, name, outVal, val, cond));
            }

            AddPreset(1, eFilterAttribute.M1.ToString(), Resources.PresetItem_ItemName1, "圧縮機2(モニタ)", new CalcCondition(UnitAttribute_Method));
            AddPreset(2, eFilterAttribute.M1.ToString(), Resources.PresetItem_ItemName2, "圧縮機3(モニタ)", new CalcCondition(UnitAttribute_Method));

            return ret;
        }

        /// <summary>
        /// Condition shared by both presets. When IsEnglish is false, every unit matches. When it
        /// is true, a unit with no table record matches, and any other unit matches only if its
        /// record No is at least 161.
        /// </summary>
        static bool UnitAttribute_Method(UnitAttribute a)
        {
            if (MainProcess.FunctionBehavior.IsEnglish)
            {
                if (a.UnitAtrTableRecord == null)
                    return true;
                return a.UnitAtrTableRecord.No >= 161;
            }
            return true;
        }
        #endregion
    }

    public class CalcCondition
    {
        public Func<UnitAttribute, bool> Cond { get; set; }
        /// <summary>
        /// A null Cond makes IsMatch return false and excludes the item. This differs from a null
        /// CalcCondition on MonitorCalcItem, which matches all units.
        /// </summary>
        public bool IsMatch(UnitAttribute unitAtr) => Cond?.Invoke(unitAtr) ?? false;

        public CalcCondition(Func<UnitAttribute, bool> cond)
        {
            Cond = cond;
        }
    }
    
    /// <summary>
    /// 演算用クラス
    /// </summary>
    public abstract class CalcValueBase
    {
        /// <summary>
        /// 演算処理
        /// </summary>
        /// <param name="getOperationMonitorValues">演算モニターの一覧を取得する処理</param>
        public abstract decimal? Calc(Func<Value, IEnumerable<string>> getOperationMonitorValues);

        /// <summary>
        /// 演算に使用する必要な値を取得
        /// </summary>
        public abstract IEnumerable<Value> GetTargetOpeData();
    }

    /// <summary>
    /// 読取値を使用するための定義
    /// </summary>
    public class Value : CalcValueBase
    {
        /// <summary>
        /// 変換式テーブルのファイル属性
        /// </summary>
        public string ConvAttr { get; private set; }

        /// <summary>
        /// 変換式テーブルの行番号
        /// </summary>
        public int ConvTblNo { get; private set; }

        /// <summary>
        /// 変換式がない場合の項目1データ
        /// </summary>
        public int ConvItemNo { get; private set; }

        /// <summary>
        /// 変換式がない場合の項目値
        /// </summary>
        public decimal ItemValue { get; private set; }

        public Value(string attr, int tblNo, int itemNo, decimal val = 0)
        {
            ConvAttr = attr;
            ConvTblNo = tblNo;
            ConvItemNo = itemNo;
            ItemValue = val;
        }

        /// <summary>
        /// 演算処理
        /// </summary>
        /// <param name="getOperationMonitorValues">演算モニタ値取得デリゲート</param>
        public override decimal? Calc(Func<Value, IEnumerable<string>> getOperationMonitorValues)
        {
            // An empty ConvAttr marks a constant leaf: ItemValue is returned and the delegate is
            // never called.
            if (ConvAttr.Equals(""))
                return ItemValue;

            // Only the first string from the delegate is used. An empty sequence or a null first
            // string gives null. Text that decimal.TryParse rejects also gives null, while "12.5"
            // gives 12.5.
            var val = getOperationMonitorValues(this).FirstOrDefault();
            if(val == null)
                return null;
            decimal d;
            if(decimal.TryParse(val, out d))
                return d;
            else
                return null;
        }

        /// <summary>
        /// 演算対象を取得
        /// </summary>
        public override IEnumerable<Value> GetTargetOpeData()
        {
            // Constant leaves yield nothing, so only leaves that read monitor data are listed for
            // fetching.
            if (!ConvAttr.Equals(""))
                yield return this;
        }
    }
    /// <summary>
    /// 演算処理を行うための定義
    /// </summary>
    public abstract class CalcOpereatorBase : CalcValueBase, ICondition<CalcValueBase>
    {
        public List<CalcValueBase> Values { get; private set; }

        public CalcOpereatorBase()
        {
            Values = new List<CalcValueBase>();
        }

        /// <summary>
        /// 演算対象を取得
        /// </summary>
        public override IEnumerable<Value> GetTargetOpeData()
        {
            // Collects every data-reading leaf beneath this node, in child order; for example (a +
            // 3) - b yields a and then b.
            return Values.SelectMany(a => a.GetTargetOpeData());
        }
    }
    /// <summary>
    /// 演算内容:+
    /// </summary>
    public class plus : CalcOpereatorBase
    {
        /// <summary>
        /// 演算処理
        /// </summary>
        /// <param name="getValue">モニター値取得デリゲート</param>
        public override decimal? Calc(Func<Value, IEnumerable<string>> getValue)
        {
            decimal? v1, v2;
            try
            {
                // Only the first two children are used. With fewer than two, the indexer throws
                // and the catch returns null. An overflowing decimal sum also throws and ends as
                // null.
                v1 = Values[0].Calc(getValue);
                v2 = Values[1].Calc(getValue);
                return ((v1 == null || v2 == null) ? null : (v1 + v2));
            }
            catch
            {
                return null;
            }
        }
    }
    /// <summary>
    /// 演算内容:-
    /// </summary>
    public class minus : CalcOpereatorBase
    {
        public override decimal? Calc(Func<Value, IEnumerable<string>> vetValue)
        {
            decimal? v1, v2;
            try
            {
                // A single child is treated as negation, so a child of 5 returns -5. With no
                // children, Values[0] throws and the catch returns null.
                if(Values.Count() < 2)
                {
                    // 符号反転
                    v1 = Values[0].Calc(vetValue);
                    return ((v1 == null) ? null : (-v1));
                }
                // Binary form: the first child minus the second, so 7 and 2 give 5. Any children
                // beyond the second are ignored.
                v1 = Values[0].Calc(vetValue);
                v2 = Values[1].Calc(vetValue);
                return ((v1 == null || v2 == null) ? null : (v1 - v2));
            }
            catch
            {
                return null;
            }
        }
    }
    /// <summary>
    /// 演算内容:*
    /// </summary>
    public class multiply : CalcOpereatorBase
    {
        public override decimal? Calc(Func<Value, IEnumerable<string>> vetValue)
        {
            decimal? v1, v2;
            try
            {
                // Decimal multiplication throws OverflowException when the product is out of
                // range; the catch turns that, or a missing operand, into null.
                v1 = Values[0].Calc(vetValue);
                v2 = Values[1].Calc(vetValue);
                return ((v1 == null || v2 == null) ? null : (v1 * v2));
            }
            catch
            {
                return null;
            }
        }
    }
}
