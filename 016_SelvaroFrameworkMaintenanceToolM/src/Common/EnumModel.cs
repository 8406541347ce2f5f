/*
 * Wraps a struct enum type so combo boxes can list its members, turn a member into display text
 * and turn text back into a member. ToValue goes through the virtual GetValues and ToName, so a
 * subclass that overrides either one changes both directions of the mapping together.
 */
using System.Collections.Generic;
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// 列挙型のモデルクラス
    /// 画面で使用するコンボボックス用に作ってあります
    /// </summary>
    /// <typeparam name="T">列挙型の型</typeparam>
    public class EnumModel<T> where T : struct
    {
        /// <summary>
        /// 列挙メンバの件数
        /// </summary>
        public int Length
        {
            // Computed from Enum.GetValues on every access, so nothing is cached between reads.
            get { return Enum.GetValues(typeof(T)).Length; }
        }

        /// <summary>
        /// 列挙メンバを取得する
        /// </summary>
        /// <returns>列挙メンバ</returns>
        public virtual IEnumerable<T> GetValues()
        {
            // Enum.GetValues throws ArgumentException when T is a struct that is not an enum, so
            // the struct constraint alone does not make this class usable.
            foreach (T val in Enum.GetValues(typeof(T)))
            {
                yield return val;
            }
        }

        /// <summary>
        /// 列挙メンバ値を列挙メンバの名前に変換する
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public virtual string ToName(T val)
        {
            return val.ToString();
        }

        /// <summary>
        /// 列挙メンバの名前を列挙メンバ値に変換する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual T? ToValue(string name)
        {
            foreach (T val in GetValues())
            {
                // Matches case-insensitively under the current culture, so "auto" finds a member
                // named Auto. The first match in GetValues order wins, and no match gives null
                // rather than an exception.
                if (string.Equals(ToName(val), name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return val;
                }
            }

            return null;
        }
    }
}
