/*
 * Holds one monitoring threshold rule and decides whether a unit's current value meets it; all of
 * the rule's values are fixed at construction except Enable. IsMatch first gets the value to test.
 * When the table number is 254 or 100, it evaluates the compiled calculation item whose table
 * attribute, table number and item number equal the rule's. Otherwise it takes the first value the
 * supplied callback returns. It then compares that value numerically against CalcValue or as text
 * against DispPatternName, depending on Kind. Two static dictionaries map kinds and operators to
 * their display text, and the constructor and static helpers translate between that text and the
 * enums.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 監視設定スレッショルドに登録した値
    /// </summary>
    public class MonitorThresholdItem
    {
        /// <summary>
        /// オペレータ
        /// </summary>
        public enum OperatorsList
        {
            /// <summary>
            /// 一致している
            /// </summary>
            Eq = 0,
            /// <summary>
            /// 一致していない
            /// </summary>
            Neq = 1,
            /// <summary>
            /// より大きい
            /// </summary>
            Gt = 2,
            /// <summary>
            /// 未満
            /// </summary>
            Lt = 3,
            /// <summary>
            /// 以上
            /// </summary>
            GtEq = 4,
            /// <summary>
            /// 以下
            /// </summary>
            LtEq = 5,
        }

        /// <summary>
        /// 判定処理の種類
        /// </summary>
        public enum ThreshholdKindList
        {
            /// <summary>
            /// 数値比較
            /// </summary>
            NumberCompare = 0,
            /// <summary>
            /// 項目値比較
            /// </summary>
            ItemCompare,
        }

        /// <summary>
        /// 有効/無効
        /// </summary>
        private bool _enable;
        /// <summary>
        /// 判定処理の種類
        /// </summary>
        private ThreshholdKindList _kind;
        /// <summary>
        /// テーブル属性
        /// </summary>
        private string _attr;
        /// <summary>
        /// テーブル番号
        /// </summary>
        private int _tableNo;
        /// <summary>
        /// コマンド番号
        /// </summary>
        private int _itemNo;
        /// <summary>
        /// ITEM名
        /// </summary>
        private string _itemName;
        /// <summary>
        /// 演算子
        /// </summary>
        private OperatorsList _operator;
        /// <summary>
        /// 比較値（リテラル）
        /// </summary>
        private CalcValueBase _calcValue;
        /// <summary>
        /// 表示パターンにより変換された表示値
        /// </summary>
        private string _dispValue;
        /// <summary>
        /// 表示パターンの名称
        /// </summary>
        private string _dispPtnName;
        /// <summary>
        /// ハイライト色
        /// </summary>
        private Color _highlightColor;

        /// <summary>
        /// コンパイルされた計算式リストへの参照情報
        /// </summary>
        private IEnumerable<MonitorCalcItem> _calcItemList;

        /// <summary>
        /// 判定処理の種類の辞書表現
        /// </summary>
        /// <remarks>key:判定処理 value:文言</remarks>
        private static Dictionary<ThreshholdKindList, string> _thresholdList = new Dictionary<ThreshholdKindList,string>
        {
            { ThreshholdKindList.NumberCompare,Resources.ThresholdSettingCtrl_NumberCompare},
            { ThreshholdKindList.ItemCompare,Resources.ThresholdSettingCtrl_ItemCompare},
        };

        /// <summary>
        /// オペレータリストの辞書表現
        /// </summary>
        /// <remarks>key:オペレータ value:表示文言</remarks>
        private static Dictionary<OperatorsList, string> _operatorsList = new Dictionary<OperatorsList, string>
        {
            {OperatorsList.Gt, @">"},
            {OperatorsList.GtEq, @">="},
            {OperatorsList.LtEq, @"<="},
            {OperatorsList.Lt, @"<"},
            {OperatorsList.Eq, @"="},
            {OperatorsList.Neq, @"≠"},
        };

        /// <summary>
        /// 監視設定情報
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="kind"></param>
        /// <param name="attr"></param>
        /// <param name="tableNo"></param>
        /// <param name="itemNo"></param>
        /// <param name="itemName"></param>
        /// <param name="ope"></param>
        /// <param name="val"></param>
        /// <param name="dispVal"></param>
        /// <param name="dispPtnName"></param>
        /// <param name="highlightColor"></param>
        /// <param name="calcItemList"></param>
        public MonitorThresholdItem(bool enable, int kind, string attr, int tableNo, int itemNo, string itemName, string ope,
            CalcValueBase val, string dispVal, string dispPtnName, Color highlightColor, IEnumerable<MonitorCalcItem> calcItemList)
        {
            Enable = enable;
            // kind arrives as an int and is cast unchecked. A number other than 0 or 1 gives an
            // unnamed enum value, which IsNumberComp treats as a text comparison.
            Kind = (ThreshholdKindList)kind;
            TableAttr = attr;
            TableNo = tableNo;
            ItemNo = itemNo;
            ItemName = itemName;
            // This is a reverse lookup in _operatorsList: "≠" gives Neq and ">=" gives GtEq. Text
            // not in the table makes First throw InvalidOperationException, so construction fails.
            Operator = _operatorsList.First(i => i.Value.Equals(ope)).Key;
            CalcValue = val;
            DispValue = dispVal;
            DispPatternName = dispPtnName;
            HighlightColor = highlightColor;
            // The sequence is stored as given and is only enumerated later in TryGetTargetValue,
            // for table 254 or 100 rules.
            _calcItemList = calcItemList;
        }
        #region プロパティ
        /// <summary>
        /// 有効/無効
        /// </summary>
        public bool Enable
        {
            get
            {
                return _enable;
            }
            set
            {
                // Enable is the only property with a public setter, so a rule can be switched on
                // or off after construction.
                _enable = value;
            }
        }
        /// <summary>
        /// 監視値取得方法
        /// </summary>
        public ThreshholdKindList Kind
        {
            get
            {
                return _kind;
            }
            private set
            {
                _kind = value;
            }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public string TableAttr
        {
            get
            {
                return _attr;
            }
            private set
            {
                _attr = value;
            }
        }
        /// <summary>
        /// NO.
        /// </summary>
        public int TableNo
        {
            get
            {
                return _tableNo;
            }
            private set
            {
                _tableNo = value;
            }
        }
        /// <summary>
        /// NO.
        /// </summary>
        public int ItemNo
        {
            get
            {
                return _itemNo;
            }
            private set
            {
                _itemNo = value;
            }
        }
        /// <summary>
        /// ITEM名
        /// </summary>
        public string ItemName
        {
            get
            {
                return _itemName;
            }
            private set
            {
                _itemName = value;
            }
        }
        /// <summary>
        /// 演算子
        /// </summary>
        public OperatorsList Operator
        {
            get
            {
                return _operator;
            }
            private set
            {
                _operator = value;
            }
        }
        /// <summary>
        /// 演算子(文字列)
        /// </summary>
        public string OperatorString
        {
            get
            {
                // The lookup cannot miss for the six named operators, since each has an entry.
                return _operatorsList[this.Operator];
            }
        }

        /// <summary>
        /// 比較値（リテラル）値
        /// </summary>
        public CalcValueBase CalcValue
        {
            get
            {
                return _calcValue;
            }
            private set
            {
                _calcValue = value;
            }
        }
        /// <summary>
        /// 表示パターンにより変換された表示値
        /// </summary>
        public string DispValue
        {
            get
            {
                return _dispValue;
            }
            private set
            {
                _dispValue = value;
            }
        }
        /// <summary>
        /// 表示パターンの名称
        /// </summary>
        public string DispPatternName
        {
            get
            {
                return _dispPtnName;
            }
            private set
            {
                _dispPtnName = value;
            }
        }

        /// <summary>
        /// ハイライト色
        /// </summary>
        public Color HighlightColor
        {
            get
            {
                return _highlightColor;
            }
            private set
            {
                _highlightColor = value;
            }
        }

        /// <summary>
        /// 色のINDEX番号(GridStyleSetting.HighlightColorsより検索)
        /// </summary>
        public int HighlightColorNo
        {
            get
            {
                // Finds the position of HighlightColor in GridStyleSetting.HighlightColors by ARGB
                // value, so a named colour and an unnamed colour with equal ARGB match. A match at
                // the third entry returns 2. When nothing matches, the loop ends with ct equal to
                // the count and -1 is returned.
                int ct = 0;
                foreach(var color in GridStyleSetting.HighlightColors)
                {
                    var argb = color.ToArgb();
                    if(argb.Equals(HighlightColor.ToArgb()))
                    {
                        break;
                    }
                    ct++;
                }
                if(ct >= GridStyleSetting.HighlightColors.Count())
                {
                    return -1;
                }
                return ct;
            }
        }

        /// <summary>
        /// 数値比較かどうか
        /// </summary>
        public bool IsNumberComp
        {
            get
            {
                // Any Kind other than NumberCompare, including ItemCompare, makes IsMatch compare
                // text.
                return Kind == ThreshholdKindList.NumberCompare;
            }
        }
        #endregion

        /// <summary>
        /// 判定処理
        /// </summary>
        /// <param name="unitAtr">該当UNT</param>
        /// <param name="getOperationMonitorValues">制御中値取得FUNC</param>
        /// <param name="getCalcValues">計算用項目値取得FUNC</param>
        /// <returns><c>true</c> if this instance is match; otherwise, <c>false</c>.</returns>
        public bool IsMatch(UnitAttribute unitAtr, Func<MonitorThresholdItem, IEnumerable<string>> getOperationMonitorValues,Func<Value, IEnumerable<string>> getCalcValues)
        {
            //無効なら処理を行わない
            if (!Enable)
            {
                // A disabled rule returns here before any value is fetched, so neither callback
                // runs.
                return false;
            }

            //判定対象値を取得する
            string targetValue;
            // A rule whose target value cannot be obtained never matches.
            if (!TryGetTargetValue(unitAtr, getOperationMonitorValues, getCalcValues, out targetValue))
            {
                return false;
            }

            if (IsNumberComp)//数値ベースでの比較の場合
            {
                //比較値取得できなかったらfalse
                if (CalcValue == null)
                {
                    // A numeric rule without a comparison value never matches, whatever the
                    // operator.
                    return false;
                }

                //比較値取得
                var calcValue = CalcValue.Calc(getCalcValues);
                // getCalcValues is passed to Calc so the comparison value can be built from other
                // item values. A null result makes IsNumberMatch return false.
                return IsNumberMatch(targetValue, calcValue);
            }
            else//文字列ベースの場合
            {
                // Text rules ignore CalcValue and compare only against DispPatternName.
                return IsStringMatch(targetValue);
            }
        }

        /// <summary>
        /// 判定対象文字列を算出する
        /// </summary>
        /// <param name="unitAtr">該当UNIT</param>
        /// <param name="getOperationMonitorValues">制御中値取得FUNC</param>
        /// <param name="getCalcValues">計算用項目値取得FUNC</param>
        /// <param name="targetValue">判定対象文字列</param>
        /// <returns><c>true</c> if this instance is match; otherwise, <c>false</c>.</returns>
        private bool TryGetTargetValue(UnitAttribute unitAtr, Func<MonitorThresholdItem, IEnumerable<string>> getOperationMonitorValues, Func<Value, IEnumerable<string>> getCalcValues, out string targetValue)
        {
            targetValue = null;
            // Tables 254 and 100 take their value from the compiled calculation list instead of
            // the callback. The first calculation item whose table attribute, table number and
            // item number equal this rule's is evaluated, and a failed calculation means no match.
            if (TableNo == 254 || TableNo == 100)
            {
                decimal? calcValue;
                if(!_calcItemList.FirstOrDefault(i => IsEqual(i)).TryCalc(unitAtr, getCalcValues, out calcValue))
                {
                    return false;
                }
                // A null calcValue becomes an empty string, which neither the numeric nor the text
                // comparison can match.
                targetValue = calcValue.ToString();
            }
            else
            {
                // For every other table, only the first value the callback returns is tested, and
                // an empty sequence means no match.
                var targetValues = getOperationMonitorValues(this).ToArray();
                if (!targetValues.Any())
                {
                    return false;
                }
                targetValue = targetValues.First();
            }
            return true;
        }

        /// <summary>
        /// 数値ベース／判定
        /// </summary>
        /// <param name="targetValue">判定対象データ</param>
        /// <returns></returns>
        private bool IsNumberMatch(string targetValue, decimal? compValue)
        {
            //2018/7/25 暫定対策
            //符号付きで表示される対象項目は、先頭の符号を除いてから比較する
            if(TableAttr.Equals(UnitAttribute.UNITATTRIBUTE_TCH) && ItemName.Contains(Resources.MonitorThresholdSettingCtrl_VFD) && targetValue.Length > 1)
            {
                // The sign is stripped only when TableAttr is the TCH attribute and ItemName
                // contains the resource text. The length check leaves a lone "-" or "+" unchanged.
                // For example, "-12.5" becomes "12.5", so a rule "> 10" matches.
                if( targetValue.Substring(0,1).Equals("-") ||
                    targetValue.Substring(0,1).Equals("+") )
                {
                    targetValue = targetValue.Substring(1);
                }
            }
            //2018/7/25 暫定対策ここまで

            //比較値取得
            var targetCalcValue = GetValueFromString(targetValue);

            //判定
            if (compValue.HasValue && targetCalcValue.HasValue)
            {
                // Both sides must parse. If either is null the result is false for every operator,
                // even Neq, and an operator value outside the six cases also ends in false.
                switch (Operator)
                {
                    case OperatorsList.Eq:
                        return targetCalcValue == compValue;
                    case OperatorsList.Neq:
                        return targetCalcValue != compValue;
                    case OperatorsList.Gt:
                        return targetCalcValue > compValue;
                    case OperatorsList.Lt:
                        return targetCalcValue < compValue;
                    case OperatorsList.GtEq:
                        return targetCalcValue >= compValue;
                    case OperatorsList.LtEq:
                        return targetCalcValue <= compValue;
                }
            }
            return false;
        }

        /// <summary>
        /// 文字列ベース／判定
        /// </summary>
        /// <param name="targetValue">判定対象データ</param>
        /// <returns></returns>
        private bool IsStringMatch(string targetValue)
        {
            // Null, empty or whitespace-only target text never matches, even with Neq. Only Eq and
            // Neq are handled, as ordinal, case-sensitive comparisons with DispPatternName;
            // ordering operators return false.
            if (!string.IsNullOrWhiteSpace(targetValue))
            {
                switch (Operator)
                {
                    case OperatorsList.Eq:
                        return targetValue == DispPatternName;
                    case OperatorsList.Neq:
                        return targetValue != DispPatternName;
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスから中継された文字列から値を取り出す
        /// </summary>
        /// <param name="value">デバイスから中継された文字列</param>
        /// <returns></returns>
        private decimal? GetValueFromString(string value)
        {
            double decValue;
            // Surrounding whitespace is trimmed, and the text is parsed as a double in the current
            // culture's format before conversion to decimal, so " 3.5 " gives 3.5.
            if (value != null && Double.TryParse(value.Trim(), out decValue))
            {
                return (decimal)decValue;
            }
            return null;
        }

        /// <summary>
        /// 対象種類が数値比較かどうか
        /// </summary>
        /// <param name="kind">判定対象種類名文言</param>
        /// <returns></returns>
        public static bool IsNumberCompare(string kind)
        {
            bool _isNumberComp = false;
            // The display text is looked up in _thresholdList; unknown text gives false.
            if (_thresholdList.ContainsValue(kind))
            {
                if (_thresholdList.First(i => i.Value.Equals(kind)).Key == ThreshholdKindList.NumberCompare)
                {
                    _isNumberComp = true;
                }
            }
            return _isNumberComp;
        }

        #region public静的メンバ
        /// <summary>
        /// 判定処理方法一覧
        /// </summary>
        public static IEnumerable<string> KindNameList
        {
            get
            {
                // Gives the display texts of both kinds. IsNumberCompare and GetTargetOperatorList
                // expect one of these texts back.
                return _thresholdList.Values;
            }
        }

        /// <summary>
        /// 判定処理方法に応じた演算子
        /// </summary>
        /// <param name="kind">判定対象種類名文言</param>
        /// <returns></returns>
        public static IEnumerable<string> GetTargetOperatorList(string kind)
        {
            // The numeric kind offers all six operator texts. Any other text, including unknown
            // text, offers only "=" and "≠", which are the only operators IsStringMatch evaluates.
            if (IsNumberCompare(kind))
            {
                return _operatorsList.Values;
            }
            else
            {
                return _operatorsList.Where(i => i.Key == OperatorsList.Eq || i.Key == OperatorsList.Neq).Select(i => i.Value);
            }
        } 
        #endregion

        #region private補助メソッド
        /// <summary>
        /// コンパイルされた計算式が同じかどうか
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool IsEqual(MonitorCalcItem item)
        {
            // Items are matched by table attribute, table number and item number only, with an
            // ordinal comparison for the attribute string.
            return item.TableAttr == TableAttr && item.TableNo == TableNo && item.No == ItemNo;
        }
        #endregion
    }
}
