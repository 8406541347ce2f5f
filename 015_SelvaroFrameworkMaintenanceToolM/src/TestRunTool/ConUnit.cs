/*
 * Models units placed on a diagram, each with an address, an attribute code and a collection of
 * connectors, and works out where each unit's box is drawn and how big it is. CalcCoodinate must
 * run before Draw, because Draw uses the IconRectangle that CalcCoodinate stores. The BC unit
 * widens its icon to give one slot per branch port, plus extra slots for ports with several IC
 * connections. The OC and IC units keep the information they were built from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    internal static class ExMethods
    {
        public static Point GetCenter(this Rectangle rect)
        {
            // Each half-size is divided as a float and then truncated, so Rectangle(10, 20, 5, 3)
            // gives the point (12, 21).
            return new Point(rect.Left + (int)((float)rect.Width / 2), rect.Top + (int)((float)rect.Height / 2));
        }
    }

    /// <summary>
    /// 設置ユニットと接続口の基底。
    /// </summary>
    public abstract class ConUnit
    {
        /// <summary>
        /// 接続口の一覧を返します。
        /// </summary>
        public ConnectorCollection Connectors { get; protected set; }

        /// <summary>
        /// 接続元になっている設置ユニットを返します。
        /// </summary>
        public virtual IEnumerable<ConUnit> Children => this.Connectors.Where(a => a.Kind == ConnKind.Design).Select(a => a.Dst).Distinct();


        /// <summary>
        /// 設置ユニットのアイコンとアドレスをラベルとした表示要素のテキストを返します。
        /// </summary>
        public string LabelText
        {
            get
            {
                // The attribute code's enum name comes first, then the address padded to at least
                // three digits, so address 7 shows as "007". A code with no enum member gives a
                // null name, which string.Format writes as empty, leaving only the digits.
                return string.Format("{0}{1:d3}", Enum.GetName(typeof(MtNetLibrary.AttributeCodes), AttributeCode), Address);
            }
        }

        /// <summary>
        /// 設置ユニットのアドレスを取得します。
        /// </summary>
        public int Address { get; private set; }

        /// <summary>
        /// 設置ユニットの属性コードを取得します。
        /// </summary>
        public int AttributeCode { get; private set; }

        /// <summary>
        /// パディングを返します。
        /// </summary>
        public virtual Padding Padding
        {
            get
            {
                return DefaultPadding;
            }
        }

        /// <summary>
        /// デフォルトのパディングを返します。
        /// </summary>
        public static Padding DefaultPadding
        {
            get
            {
                // Each read builds a new padding of 5 on every side, so Horizontal and Vertical
                // are both 10.
                return new Padding(5);
            }
        }

        /// <summary>
        /// アイコンサイズを返します。
        /// </summary>
        public virtual Size IconSize
        {
            get
            {
                return DefaultUnitSize;
            }
        }

        /// <summary>
        /// デフォルトのユニットサイズを返します。
        /// </summary>
        public static Size DefaultUnitSize
        {
            get
            {
                return new Size(80, 40);
            }
        }

        /// <summary>
        /// 描画矩形サイズを返します。
        /// </summary>
        public Rectangle DrawingRectangle
        {
            get;
            protected set;
        }

        /// <summary>
        /// アイコン矩形サイズを返します。
        /// </summary>
        public Rectangle IconRectangle
        {
            get;
            protected set;
        }

        /// <summary>
        /// Connectors starts empty and is filled after construction.
        /// </summary>
        public ConUnit(int adr, int attr)
        {
            this.Connectors = new ConnectorCollection();
            this.Address = adr;
            this.AttributeCode = attr;
        }

        /// <summary>
        /// 描画先の矩形を算出します。
        /// </summary>
        /// <param name="pt">描画の起点。</param>
        /// <param name="font">使用するフォント。</param>
        public virtual Rectangle CalcCoodinate(Point pt, Font font)
        {
            // The icon is inset by the padding, and the drawing rectangle is the icon plus the
            // padding on all sides. With the defaults and pt (0,0), the icon is (5,5,80,40) and
            // the drawing rectangle is (0,0,90,50). IconSize is virtual, so a BC unit gets its
            // wider size here.
            int iLeft = pt.X + Padding.Left;
            int iTop = pt.Y + Padding.Top;

            this.IconRectangle = new Rectangle(new Point(iLeft, iTop), this.IconSize);

            var rect = new Rectangle(new Point(pt.X, pt.Y), IconSize);
            rect.Width += Padding.Horizontal;
            rect.Height += Padding.Vertical;
            this.DrawingRectangle = rect;

            return this.DrawingRectangle;
        }

        /// <summary>
        /// 図表を描画します。
        /// </summary>
        /// <param name="g">GDIサーフェースオブジェクト。</param>
        /// <param name="font">使用するフォント。</param>
        public virtual void Draw(Graphics g, Font font)
        {
            // If CalcCoodinate has not been called yet, IconRectangle is still an empty rectangle
            // at the origin.
            g.DrawRectangle(Pens.Black, this.IconRectangle);

            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            g.DrawString(this.LabelText, font, Brushes.Black, this.IconRectangle, format);
        }
    }

    /// <summary>
    /// OC情報を保持する設置ユニットを表します。
    /// </summary>
    public class ConUnit_OC : ConUnit
    {
        /// <summary>
        /// OC情報を記録します。
        /// </summary>
        OCInfo OCInfo
        {
            get;
            set;
        }
        public ConUnit_OC(OCInfo ocInfo)
            : base(ocInfo.Address, ocInfo.AttributeCode)
        {
            this.OCInfo = ocInfo;
        }
        public ConUnit_OC(OSInfo osInfo)
            : base(osInfo.Address, osInfo.AttributeCode)
        {
            // An OS record is wrapped in a new OCInfo that has the same address and attribute
            // code.
            this.OCInfo = new OCInfo(osInfo.Address, osInfo.AttributeCode);
        }
    }

    /// <summary>
    /// BC情報を保持する設置ユニットを表します。
    /// </summary>
    public class ConUnit_BC : ConUnit
    {
        /// <summary>
        /// 枝番の一覧を返します。
        /// </summary>
        public IEnumerable<int> BranchPortNoList => this.Connectors.OfType<Connector_BC_IC>().Select(a => a.BranchNo).Distinct().OrderBy(a => a);

        /// <summary>
        /// IC情報のアドレスを記録するリストを返します。
        /// </summary>
        public IEnumerable<int> ConnectICs
        {
            get;
            private set;
        }

        /// <summary>
        /// 枝ポート位置を返します。
        /// </summary>
        /// <param name="targetBranchNo">ターゲットポート。</param>
        public int GetBranchPositionIndex(int? targetBranchNo = null)
        {
            // Walks the branch numbers in ascending order. Each branch takes one slot, plus one
            // extra slot for every matching connection after the first. It returns the slot index
            // where the target branch starts, or the total slot count when the target is null or
            // absent. For example, with branch 1 having three matches and branch 2 having one,
            // target 2 gives 3 and no target gives 4.
            int index = 0;
            foreach (var branchNo in this.BranchPortNoList)
            {
                if (branchNo == targetBranchNo)
                {
                    return index;
                }
                // A connection counts only if it is a Design connection whose destination address
                // is listed in ConnectICs.
                int cntDstCons = this.Connectors.OfType<Connector_BC_IC>().Where(a => a.BranchNo == branchNo).Where(a => a.Kind == ConnKind.Design).Where(a => this.ConnectICs.Contains(a.Dst.Address)).Count();
                // A branch with zero or one matching connection still takes a single slot.
                if(cntDstCons >= 2)
                    index += cntDstCons - 1;
                index++;
            }

            return index;
        }

        /// <summary>
        /// アイコンサイズを返します。
        /// </summary>
        /// <returns>標準アイコンサイズ。</returns>
        public override Size IconSize
        {
            get
            {
                // The width is one default width per slot, plus the default horizontal padding
                // between neighbouring slots. For 4 slots that is 4*80 + 3*10 = 350, and the
                // height stays 40. With no branches, the default 80x40 is used.
                int iC = this.GetBranchPositionIndex();
                if (iC > 0)
                {
                    return new Size(iC * ConUnit.DefaultUnitSize.Width + (iC - 1) * ConUnit.DefaultPadding.Horizontal, base.IconSize.Height);
                }
                return base.IconSize;
            }
        }

        public ConUnit_BC(BCInfo bcInfo)
            : base(bcInfo.Address, bcInfo.AttributeCode)
        {
            // This is a deferred query over the IC list, so it is evaluated again on each use and
            // reflects that list's contents at that moment.
            this.ConnectICs = bcInfo.ICInfoList.Select(a => a.Address);
        }
    }

    /// <summary>
    /// IC情報を保持する設置ユニットを表します。
    /// </summary>
    public class ConUnit_IC : ConUnit
    {
        /// <summary>
        /// 代表枝番を返します。
        /// </summary>
        public int RepresentBranchNo
        {
            get
            {
                // The representative branch is the smallest branch number, or 0 when the unit
                // belongs to no branch.
                if (this.BranchNoList.Any())
                {
                    return this.BranchNoList.Min();
                }
                return 0;
            }
        }

        /// <summary>
        /// 所属する枝番のリストを返します。
        /// </summary>
        public IEnumerable<int> BranchNoList
        {
            get;
            private set;
        }

        public ConUnit_IC(ICInfo icInfo)
            : base(icInfo.Address, icInfo.AttributeCode)
        {
            // The branch numbers are copied into a new list, so later changes to the source
            // sequence do not affect this unit.
            this.BranchNoList = new List<int>(icInfo.BranchNoList);
        }
    }
}
