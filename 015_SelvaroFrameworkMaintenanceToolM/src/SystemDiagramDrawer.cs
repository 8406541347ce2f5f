/*
 * Renders a system connection diagram into a Bitmap with GDI+. Unit boxes sit in rows (OC, an
 * optional BC row, IC, RC), joined by elbow-shaped lines, with an optional TR box at the top-left
 * linked to the ICs that list it as a connection. The public Draw overloads create the bitmap and
 * call the private DrawSystemConnectionDiagram once per series. That method builds address-keyed
 * lookup tables from the series, computes box positions row by row, collects lines into
 * LineDrawInfo sets, and paints lines before boxes. LineDrawInfo stores lines grouped by ID, tells
 * callers whether a horizontal run would overlap another group so they can lower it, and marks
 * junctions with dots. GetDrawFieldSize estimates a bitmap size from the same spacing constants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Holds the target bitmap size and the font scale. Each Draw call creates a new Bitmap of
    /// mImageSize, so the caller picks the size first; GetDrawFieldSize computes one for a given
    /// model.
    /// </summary>
    public class SystemDiagramDrawer
    {
        /// <summary>
        /// Size of every bitmap the Draw overloads create; anything drawn beyond it is cut off.
        /// </summary>
        private Size mImageSize;
        /// <summary>
        /// Multiplier for both font sizes; boxes copy it when they are created, so a change through
        /// FontRatio only affects later Draw calls.
        /// </summary>
        private float mFontBaseRatio;

        /// <summary>
        /// Size of a one-slot unit box, set to 80 by 40 in the static constructor; every row
        /// position, box width and connection point is derived from it.
        /// </summary>
        private static readonly Size UNIT_BOX_SIZE;
        private static readonly string UNIT_BOX_DISP_FONT;
        private static readonly float UNIT_BOX_DISP_FONT_SIZE;
        /// <summary>
        /// Bounding size for unit icons: ResizeImage scales each image so its longer side matches
        /// the corresponding dimension here.
        /// </summary>
        private static readonly Size UNIT_BOX_IMAGE_SIZE;

        /// <summary>
        /// Font for the status messages of non-drawable series, used both when drawing them and
        /// when measuring them in GetDrawFieldSize.
        /// </summary>
        private static readonly string UNIT_BOX_NAME_FONT;
        private static readonly float UNIT_BOX_NAME_FONT_SIZE;

        /// <summary>
        /// Horizontal gap between boxes. A box of Width n spans n slots plus n-1 gaps, so slot k
        /// starts 90 * (k - 1) pixels from the box's left edge.
        /// </summary>
        private const int UNIT_BOX_H_SPACE = 10;
        /// <summary>
        /// Vertical gap between rows; added to the box height it gives a row pitch of 75 pixels.
        /// </summary>
        private const int UNIT_BOX_V_SPACE = 35;

        /// <summary>
        /// Gap left below each series rectangle before the next series starts, also counted once
        /// per series in GetDrawFieldSize.
        /// </summary>
        private const int DIAGRAM_TOP_MGN = 50;

        /// <summary>
        /// Base distance between a box edge and the horizontal run of a connecting line; also the
        /// extra drop given to the IC row when a TR is present.
        /// </summary>
        private const int V_CONNECT_VERT_DIST = 12;

        private const int H_CONNECT_VERT_DIST = 5;
        /// <summary>
        /// Offset used by the double-line drawing; with a value of 1 the white center pass has
        /// width 1 and the two black strokes sit one pixel to each side of the path.
        /// </summary>
        private const int H_CONNECT_LINE_BOLD = 1;
        /// <summary>
        /// Step by which interlock and IC-to-RC runs are lowered until they clear other lines, and
        /// the horizontal stagger between neighbouring interlock connection points.
        /// </summary>
        private const int H_CONNECT_VERT_DIST_MIN = 5;
        /// <summary>
        /// Horizontal step between the branch lines from one IC up to its BC: branch k ends 15 * k
        /// pixels right of the IC's top connection point.
        /// </summary>
        private const int BUNKI_LINE_SPACE = 15;
        /// <summary>
        /// Dot radius at junctions of bold and double lines; junctions of normal lines use the
        /// smaller DRAW_POINT_SIZE_DEVIDING.
        /// </summary>
        private const int DRAW_POINT_SIZE_DEFAULT = 3;
        private const int DRAW_POINT_SIZE_DEVIDING = 2;

        private const int IC_CONNECT_MAX_POS = 40;

        /// <summary>
        /// Passed as the selecting address when the caller gives none, so a box gets the blue
        /// highlight only if its own address equals this value.
        /// </summary>
        private const int DISP_SERIES_INIT = 999;

        /// <summary>
        /// Shared pens reused by every normal and bold line draw; only the double-line mask creates
        /// a pen of its own.
        /// </summary>
        private static readonly Pen DRAW_LINE_NORMAL_PEN = new Pen(Color.Black, 1.0f);
        private static readonly Pen DRAW_LINE_BOLD_PEN = new Pen(Color.Black, 2.0f);

        /// <summary>
        /// Position and content of one unit box. DrawPt is the top-left corner and Width the number
        /// of slots the box spans. The connection-point methods derive line endpoints from both, so
        /// a later change to DrawPt, as done for the RC row, moves every endpoint computed after
        /// it.
        /// </summary>
        private class UnitBoxDrawInfo
        {
            public int Addr;
            public AttributeCodes Attr;
            public bool IsChecked;
            public Point DrawPt;
            /// <summary>
            /// Slot count; a BC with child ICs gets one slot per listed IC so that it spans them.
            /// </summary>
            public uint Width;
            /// <summary>
            /// Font scale copied from the drawer when the box is created.
            /// </summary>
            public float FontRatio;
            /// <summary>
            /// SV address shown as an extra text line for the three attribute codes checked in
            /// Draw; null leaves that line out.
            /// </summary>
            public int? SvAddr { get; set; }
            /// <summary>
            /// Single-slot constructor, used for OC, IC, RC and TR boxes.
            /// </summary>
            public UnitBoxDrawInfo(int addr, AttributeCodes attr, bool isChecked, Point drawPt, float fontRatio, int? svAddr = null) : this(addr, attr, isChecked, drawPt, fontRatio, 1, svAddr) { }
            public UnitBoxDrawInfo(int addr, AttributeCodes attr, bool isChecked, Point drawPt, float fontRatio, uint width, int? svAddr = null)
            {
                this.Addr = addr;
                this.Attr = attr;
                this.IsChecked = isChecked;
                this.Width = width;
                this.DrawPt = drawPt;
                this.FontRatio = fontRatio;
                this.SvAddr = svAddr;
            }
            /// <summary>
            /// Paints the box: a white fill, a border, an optional icon and the text. The box whose
            /// address equals selectingAddress gets a 3-pixel blue border instead of the 1-pixel
            /// black one, and IsChecked chooses solid or dashed for either border.
            /// </summary>
            public void Draw(Graphics g, int selectingAddress)
            {
                // Pixel width from the slot count; for example 2 slots give 80 + 10 + 80 = 170.
                int Width = GetBoxWidth();
                int x = this.DrawPt.X;
                int y = this.DrawPt.Y;
                int width = Width;
                Rectangle drawingSquare = new Rectangle(
                    x, y, width, UNIT_BOX_SIZE.Height
                    );
                //ユニット箱を描画
                g.FillRectangle(Brushes.White, drawingSquare);
                // Selection wins over the normal border. The test compares addresses only, so two
                // boxes with the same address in one bitmap are both highlighted.
                if (this.Addr == selectingAddress)
                {
                    using (Pen forcusDrawPen = new Pen(Color.Blue, 3.0f))
                    {
                        if (this.IsChecked)
                        {
                            forcusDrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        }
                        else
                        {
                            forcusDrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        }

                        g.DrawRectangle(forcusDrawPen, drawingSquare);
                    }
                }
                else
                {
                    using (Pen normalDrawPen = new Pen(Color.Black, 1.0f))
                    {
                        if (this.IsChecked)
                        {
                            normalDrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        }
                        else
                        {
                            normalDrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        }

                        g.DrawRectangle(normalDrawPen, drawingSquare);
                    }
                }

                // The point size is scaled by FontRatio; for example 9 * 1.5 gives 13.5 points.
                Font drawFont = new Font(UNIT_BOX_DISP_FONT, UNIT_BOX_DISP_FONT_SIZE * FontRatio);
                //表示テキスト
                string drawText = EnumStringAttribute.GetString(this.Attr) + Environment.NewLine + this.Addr.ToString();
                // Only these three attribute codes get the SV line, and only when SvAddr has a
                // value; the text then has three lines instead of two.
                if (this.Attr == AttributeCodes.MT_SV_IC211AAA || this.Attr == AttributeCodes.MT_SV_BC211AAA || this.Attr == AttributeCodes.MT_SV_BV211AAA)
                {
                    if (SvAddr.HasValue)
                    {
                        drawText += Environment.NewLine + string.Format("{0}:{1}", UnitAttributeSV.ATTRIBUTE_NAME, SvAddr);
                    }
                }
                // The measured width centers the text horizontally: for an 80-pixel box and
                // 50-pixel text, textX = X + 15.
                int drawWidth = (int)g.MeasureString(drawText, drawFont).Width;

                //表示テキストのX座標
                int textX = this.DrawPt.X + (Width - drawWidth) / 2;
                //表示テキストのY座標
                int textY = this.DrawPt.Y;

                // textPoint holds the vertical middle of the box; the icon and the text are each
                // placed half their own height above it.
                Point textPoint = new Point(
                    textX, textY + UNIT_BOX_SIZE.Height / 2
                    );

                // When the English flag is off, an icon goes before the text. The pair is moved
                // left by half the icon width and the text starts right after the icon. Continuing
                // the example with a 30-pixel icon, the icon covers X to X+30 and the text starts
                // at X+30.
                if (!MainProcess.FunctionBehavior.IsEnglish)
                {
                    Image iconImg = UnitImageSupplier.GetImage(this.Attr, this.IsChecked);
                    textPoint.X -= iconImg.Size.Width / 2;
                    g.DrawImage(iconImg, textPoint.X, textPoint.Y - iconImg.Size.Height / 2);
                    textPoint.X += iconImg.Width;
                }
                // The layout rectangle is exactly the measured text size, so center alignment only
                // centers the shorter lines inside the text block.
                SizeF textSize = g.MeasureString(drawText, drawFont);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                RectangleF drawTextSquare = new RectangleF(textPoint.X, textPoint.Y - textSize.Height / 2, textSize.Width, textSize.Height);

                g.DrawString(drawText, drawFont, Brushes.Black, drawTextSquare, sf);
            }
            /// <summary>
            /// Slots times 80 plus the gaps between them: 1 slot gives 80 pixels and 3 slots give
            /// 260.
            /// </summary>
            public int GetBoxWidth()
            {
                return (int)this.Width * UNIT_BOX_SIZE.Width + (int)(this.Width - 1) * UNIT_BOX_H_SPACE;
            }
            /// <summary>
            /// Every box has the same height, whatever its slot count.
            /// </summary>
            public int GetBoxHeight()
            {
                return UNIT_BOX_SIZE.Height;
            }
            /// <summary>
            /// 接続点（上側先頭）取得
            /// </summary>
            public Point GetConnectionPointTop()
            {
                // Middle of the first slot, which for a one-slot box is the middle of its top
                // edge.
                return GetConnectionPointTop(1);
            }
            /// <summary>
            /// 接続点（上側ポジション指定）取得
            /// </summary>
            public Point GetConnectionPointTop(int pos)
            {
                // pos is 1-based and picks the middle of that slot on the top edge; pos 2 on a box
                // at X = 0 gives X = 90 + 40 = 130.
                return new Point(
                    this.DrawPt.X + (pos - 1) * (UNIT_BOX_SIZE.Width + UNIT_BOX_H_SPACE) + UNIT_BOX_SIZE.Width / 2,
                    this.DrawPt.Y
                );
            }
            /// <summary>
            /// 接続点（下側先頭）取得
            /// </summary>
            public Point GetConnectionPointBottom()
            {
                return GetConnectionPointBottom(1);
            }
            /// <summary>
            /// 接続点（下側ポジション指定）取得
            /// </summary>
            public Point GetConnectionPointBottom(int pos)
            {
                // Same slot arithmetic as the top point, placed on the bottom edge at DrawPt.Y +
                // 40.
                return new Point(
                    this.DrawPt.X + (pos - 1) * (UNIT_BOX_SIZE.Width + UNIT_BOX_H_SPACE) + UNIT_BOX_SIZE.Width / 2,
                    this.DrawPt.Y + GetBoxHeight()
                );
            }
        }

        /// <summary>
        /// Caches one resized icon per attribute code in two tables, chosen by the checked state.
        /// Its static constructor reads UNIT_BOX_IMAGE_SIZE, which the outer static constructor
        /// sets, and it loads and scales the resources once, before first use.
        /// </summary>
        private static class UnitImageSupplier
        {
            // 黒ベース
            private static Dictionary<AttributeCodes, Image> TABULAR_UNIT_IMG_BLACK_BASE = new Dictionary<AttributeCodes, Image>();

            // 白ベース
            private static Dictionary<AttributeCodes, Image> TABULAR_UNIT_IMG_WHITE_BASE = new Dictionary<AttributeCodes, Image>();

            /// <summary>
            /// 静的コンストラクタ
            /// </summary>
            static UnitImageSupplier()
            {
                // Several attribute codes share one resource image; this black-base table serves
                // checked boxes.
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_SPECIAL] = Resources.OC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BY211AAA] = Resources.OC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BC211AAA] = Resources.BC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BV211AAA] = Resources.BC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BA211AAA] = Resources.BC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BCNOINCAPACITY] = Resources.BC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BD211AAA] = Resources.BC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_IC211AAA] = Resources.IC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BS211AAA] = Resources.IC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BS211AAAWITHCOU1] = Resources.IC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BS211AAANOTHERINFO] = Resources.LC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_BS211AAADICONN] = Resources.FU;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_RC221KAA] = Resources.RC;
                TABULAR_UNIT_IMG_BLACK_BASE[AttributeCodes.MT_SV_RC221KAARS485] = Resources.TR;

                // The white-base table holds the light variants for unchecked boxes, under the
                // same keys as the black-base table.
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_SPECIAL] = Resources.OC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BY211AAA] = Resources.OC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BC211AAA] = Resources.BC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BV211AAA] = Resources.BC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BA211AAA] = Resources.BC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BCNOINCAPACITY] = Resources.BC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BD211AAA] = Resources.BC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_IC211AAA] = Resources.IC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BS211AAA] = Resources.IC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BS211AAAWITHCOU1] = Resources.IC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BS211AAANOTHERINFO] = Resources.LC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_BS211AAADICONN] = Resources.FU_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_RC221KAA] = Resources.RC_light;
                TABULAR_UNIT_IMG_WHITE_BASE[AttributeCodes.MT_SV_RC221KAARS485] = Resources.TR_light;

                // Each enum value that has an entry is replaced by its resized copy, so later
                // lookups return icons whose longer side is about 30 pixels.
                foreach (AttributeCodes key in Enum.GetValues(typeof(AttributeCodes)))
                {
                    if (TABULAR_UNIT_IMG_BLACK_BASE.ContainsKey(key))
                    {
                        TABULAR_UNIT_IMG_BLACK_BASE[key] = ResizeImage(TABULAR_UNIT_IMG_BLACK_BASE[key]);
                    }
                    if (TABULAR_UNIT_IMG_WHITE_BASE.ContainsKey(key))
                    {
                        TABULAR_UNIT_IMG_WHITE_BASE[key] = ResizeImage(TABULAR_UNIT_IMG_WHITE_BASE[key]);
                    }
                }
            }

            /// <summary>
            /// 画像を縮小する
            /// </summary>
            /// <param name="img"></param>
            /// <returns></returns>
            private static Image ResizeImage(Image img)
            {
                // Scales an image so its longer side fits the icon size while keeping the aspect
                // ratio; 60 by 40 gives a ratio of 0.5 and a 30 by 20 bitmap. Square images take
                // the height branch, and a null input gives null.
                Bitmap bitmap = null;

                if (img != null)
                {

                    Size imageSize = img.Size;

                    double ratio = 0;

                    //長辺を表示サイズに合わせる
                    if (imageSize.Width > imageSize.Height)
                    {
                        ratio = UNIT_BOX_IMAGE_SIZE.Width / (double)imageSize.Width;
                    }
                    else
                    {
                        ratio = UNIT_BOX_IMAGE_SIZE.Height / (double)imageSize.Height;
                    }

                    Size newSize = new Size((int)(imageSize.Width * ratio), (int)(imageSize.Height * ratio));

                    bitmap = new Bitmap(img, newSize);
                }

                return bitmap;
            }

            /// <summary>
            /// アトリビュート情報に対応する画像を取得
            /// </summary>
            /// <param name="attr"></param>
            /// <returns></returns>
            public static Image GetImage(AttributeCodes attr, bool isChecked)
            {
                // Checked boxes get the black-base icon and others the white-base one. An unmapped
                // code gets a new 1 by 1 bitmap, which makes the icon offsets in Draw 0 and moves
                // the text right by 1 pixel.
                Image retImg = null;

                Dictionary<AttributeCodes, Image> target;
                // 黒ベースか白ベースか
                if (isChecked)
                {
                    target = TABULAR_UNIT_IMG_BLACK_BASE;
                }
                else
                {
                    target = TABULAR_UNIT_IMG_WHITE_BASE;
                }

                if (target.ContainsKey(attr))
                {
                    retImg = target[attr];
                }
                else
                {
                    retImg = new Bitmap(1, 1);
                }

                return retImg;
            }
        }

        /// <summary>
        /// Collects the lines of one layer and hands out line IDs. Lines that share an ID are
        /// treated as one branching connection: junction dots are found within it, and crossing
        /// checks ignore it. DrawLines paints the whole set.
        /// </summary>
        private class LineDrawInfo
        {
            private int mLineId;

            /// <summary>
            /// 次に登録されるIDです
            /// </summary>
            public int LineID
            {
                get
                {
                    return this.mLineId;
                }
            }

            private List<LineInfo> mLineInfoList;
            /// <summary>
            /// 線の情報リスト
            /// </summary>
            public List<LineInfo> LineInfoList
            {
                get
                {
                    return this.mLineInfoList;
                }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public LineDrawInfo()
            {
                // IDs start at 0; GetNewID returns the current value and then increments it.
                this.mLineId = 0;
                this.mLineInfoList = new List<LineInfo>();
            }

            /// <summary>
            /// 新しいID
            /// </summary>
            public int GetNewID()
            {
                return this.mLineId++;
            }

            /// <summary>
            /// 線を描画する（まとめて描画処理）
            /// </summary>
            public void DrawLines(Graphics g)
            {
                // Each line is drawn as its own four-point elbow, and Double lines go to the
                // three-pass overload. Junction dots are added after all lines, so they sit on
                // top.
                foreach (LineInfo l in this.mLineInfoList)
                {
                    if (l.LineTypeInfo == LineInfo.LineType.Normal)
                    {
                        DrawLine(g, l, DRAW_LINE_NORMAL_PEN);
                    }
                    else if (l.LineTypeInfo == LineInfo.LineType.Bold)
                    {
                        DrawLine(g, l, DRAW_LINE_BOLD_PEN);
                    }
                    else
                    {
                        // 二重線
                        DrawLine(g, l);
                    }
                }

                DrawAutomatic(g);
            }

            /// <summary>
            /// すべての線のうち、分岐点となる位置に点を打つ
            /// </summary>
            private void DrawAutomatic(Graphics g)
            {
                // Each dot is a filled circle of radius PointSize centered on the junction; radius
                // 3 gives a 6 by 6 ellipse starting 3 pixels up and left of the point.
                foreach (var p in GetPointsWhereToBePutendBall())
                {
                    int pointSize = p.PointSize;
                    int pointButtomSize = pointSize * 2;
                    g.FillEllipse(Brushes.Black, p.X - pointSize, p.Y - pointSize, pointButtomSize, pointButtomSize);
                }
            }

            /// <summary>
            /// Finds, for each line ID, the elbow corners where lines of that ID leave in three or
            /// more directions. A line runs from StartPoint vertically to the hook Y (StartPoint.Y
            /// + HookDist), horizontally to EndPoint.X, then vertically to EndPoint. Only the two
            /// hook corners of each line are candidates, so line ends at box edges get no dots.
            /// Lines of different IDs are never combined, so crossings between separate groups stay
            /// undotted.
            /// </summary>
            private List<PointInfo> GetPointsWhereToBePutendBall()
            {
                List<PointInfo> ret = new List<PointInfo>();

                // 線IDごとに、3方向以上に線が伸びている点を求める
                for (int idCount = 0; idCount <= this.mLineId; idCount++)
                {
                    // The loop runs up to mLineId inclusive; mLineId is the next ID to hand out,
                    // so the last pass finds nothing unless a line was added with that ID.
                    List<LineInfo> pointFindingOriginal = this.mLineInfoList.FindAll(p => p.LineID == idCount);
                    List<PointInfo> pointFounds = new List<PointInfo>();
                    foreach (LineInfo l in pointFindingOriginal)
                    {
                        int size = DRAW_POINT_SIZE_DEVIDING;
                        if(l.LineTypeInfo != LineInfo.LineType.Normal)
                        {
                            size = DRAW_POINT_SIZE_DEFAULT;
                        }

                        // PointInfo is a struct, so Contains compares X, Y and PointSize together;
                        // one corner is listed twice only if lines of one ID mix Normal with other
                        // types.
                        PointInfo newStart = new PointInfo(l.StartPoint.X, l.StartPoint.Y + l.HookDist, size);
                        PointInfo newEnd = new PointInfo(l.EndPoint.X, l.StartPoint.Y + l.HookDist, size);
                        if (!pointFounds.Contains(newStart))
                        {
                            pointFounds.Add(newStart);
                        }
                        if (!pointFounds.Contains(newEnd))
                        {
                            pointFounds.Add(newEnd);
                        }
                    }

                    List<PointInfo> addBallPoint = new List<PointInfo>();
                    foreach (PointInfo c in pointFounds)
                    {
                        // Bits record the directions in which some segment leaves the candidate. A
                        // segment that only ends at the candidate sets the one bit pointing along
                        // it; a segment passing through sets both of its bits.
                        int aroundCount = 0;    // 0001: top, 0010: down, 0100: left, 1000: right
                        foreach (LineInfo l in pointFindingOriginal)
                        {
                            PointInfo orgStart = new PointInfo(l.StartPoint.X, l.StartPoint.Y, 0);
                            PointInfo orgEnd = new PointInfo(l.EndPoint.X, l.EndPoint.Y, 0);
                            PointInfo hookStart = new PointInfo(l.StartPoint.X, l.StartPoint.Y + l.HookDist, 0);
                            PointInfo hookEnd = new PointInfo(l.EndPoint.X, l.StartPoint.Y + l.HookDist, 0);


                            // First vertical leg, matched when X is equal and Y lies between start
                            // and hook. Example: three lines of one ID start at X = 40, 130 and
                            // 220 on Y = 75 with hook -12, so their runs lie at Y = 63, and all
                            // end at X = 40. Corner (130, 63) gets down from the second line's
                            // leg, left from its run, and left plus right from the third line's
                            // run, three directions, so it gets a dot; (220, 63) gets only down
                            // and left.
                            if (c.X == orgStart.X && c.Y >= Math.Min(orgStart.Y, hookStart.Y) && c.Y <= Math.Max(orgStart.Y, hookStart.Y))
                            {
                                if (c.Y > Math.Min(orgStart.Y, hookStart.Y))
                                {
                                    aroundCount |= 1;
                                }
                                if (c.Y < Math.Max(orgStart.Y, hookStart.Y))
                                {
                                    aroundCount |= 2;
                                }
                            }
                            // Horizontal run at the hook Y between the two X values; the left and
                            // right bits show on which side of the candidate the run continues.
                            if (c.Y == hookStart.Y && c.X >= Math.Min(hookStart.X, hookEnd.X) && c.X <= Math.Max(hookStart.X, hookEnd.X))
                            {
                                if (c.X > Math.Min(hookStart.X, hookEnd.X))
                                {
                                    aroundCount |= 4;
                                }
                                if (c.X < Math.Max(hookStart.X, hookEnd.X))
                                {
                                    aroundCount |= 8;
                                }
                            }
                            // Last vertical leg, from the hook Y to EndPoint.Y at EndPoint.X.
                            if (c.X == orgEnd.X && c.Y >= Math.Min(orgEnd.Y, hookEnd.Y) && c.Y <= Math.Max(orgEnd.Y, hookEnd.Y))
                            {
                                if (c.Y > Math.Min(orgEnd.Y, hookEnd.Y))
                                {
                                    aroundCount |= 1;
                                }
                                if (c.Y < Math.Max(orgEnd.Y, hookEnd.Y))
                                {
                                    aroundCount |= 2;
                                }
                            }
                        }

                        int cntOnCross = 0;
                        // Counts how many of the four direction bits are set.
                        foreach (int i in new int[] { 0b0001, 0b0010, 0b0100, 0b1000 })
                        {
                            if ((aroundCount & i) != 0)
                            {
                                cntOnCross++;
                            }
                        }

                        // 中継点となっているか
                        if (cntOnCross >= 3)
                        {
                            // Three or four directions make a T or a cross; two directions are a
                            // plain bend or a straight pass and get no dot.
                            addBallPoint.Add(c);
                        }
                    }

                    ret.AddRange(addBallPoint);
                }

                return ret;
            }

            /// <summary>
            /// Polyline from start, to the corner under the start, to the corner above the end, to
            /// the end; with HookDist 0 the run lies on StartPoint.Y.
            /// </summary>
            private void DrawLine(Graphics g, LineInfo drawInfo, Pen usePen)
            {
                Point hookPoint = new Point(drawInfo.StartPoint.X, drawInfo.StartPoint.Y + drawInfo.HookDist);
                Point hookEndPoint = new Point(drawInfo.EndPoint.X, drawInfo.StartPoint.Y + drawInfo.HookDist);
                g.DrawLines(usePen, new Point[] { drawInfo.StartPoint, hookPoint, hookEndPoint, drawInfo.EndPoint });
            }

            /// <summary>
            /// 線を描画する（二重線描画処理）
            /// </summary>
            private void DrawLine(Graphics g, LineInfo drawInfo)
            {
                // Draws a double line in three passes: a white stroke along the path, then two
                // black strokes offset by H_CONNECT_LINE_BOLD. halfPenSize is 1 / 2 = 0 in integer
                // arithmetic, so the white pass follows the path itself and clears earlier lines
                // along it. Each black copy shifts its start and end X in opposite directions and
                // adjusts the hook so the run moves with the legs; for a line going right, the
                // first copy gets start X-1, end X+1 and hook +1, the second the reverse.
                int halfPenSize = H_CONNECT_LINE_BOLD / 2;
                LineInfo maskInfo;
                maskInfo = new LineInfo(0,
                                 new Point(drawInfo.StartPoint.X - halfPenSize, drawInfo.StartPoint.Y),
                                 new Point(drawInfo.EndPoint.X + halfPenSize, drawInfo.EndPoint.Y),
                                 (drawInfo.StartPoint.X < drawInfo.EndPoint.X) ? drawInfo.HookDist + halfPenSize : drawInfo.HookDist - halfPenSize,
                                 LineInfo.LineType.Normal);
                DrawLine(g, maskInfo, new Pen(Color.White, H_CONNECT_LINE_BOLD));
                maskInfo = new LineInfo(0,
                                 new Point(drawInfo.StartPoint.X - H_CONNECT_LINE_BOLD, drawInfo.StartPoint.Y),
                                 new Point(drawInfo.EndPoint.X + H_CONNECT_LINE_BOLD, drawInfo.EndPoint.Y),
                                 (drawInfo.StartPoint.X < drawInfo.EndPoint.X) ? drawInfo.HookDist + H_CONNECT_LINE_BOLD : drawInfo.HookDist - H_CONNECT_LINE_BOLD,
                                 LineInfo.LineType.Normal);
                DrawLine(g, maskInfo, DRAW_LINE_NORMAL_PEN);
                maskInfo = new LineInfo(0,
                                 new Point(drawInfo.StartPoint.X + H_CONNECT_LINE_BOLD, drawInfo.StartPoint.Y),
                                 new Point(drawInfo.EndPoint.X - H_CONNECT_LINE_BOLD, drawInfo.EndPoint.Y),
                                 (drawInfo.StartPoint.X < drawInfo.EndPoint.X) ? drawInfo.HookDist - H_CONNECT_LINE_BOLD : drawInfo.HookDist + H_CONNECT_LINE_BOLD,
                                 LineInfo.LineType.Normal);
                DrawLine(g, maskInfo, DRAW_LINE_NORMAL_PEN);
            }


            /// <summary>
            /// 新しい座標を登録する
            /// </summary>
            public void AddLineInfo(Point startPoint, Point endPoint, int hookDist, LineInfo.LineType lineType, int lineID)
            {
                // Lines are kept in call order; lineID groups them for junction dots and lets
                // CheckCrossLines skip lines of the same group.
                this.mLineInfoList.Add(
                    new LineInfo(lineID, startPoint, endPoint, hookDist, lineType)
                );
            }

            /// <summary>
            /// 指定した始端、終端位置で線を引いた場合に他の線と交差するか
            /// </summary>
            public bool CheckCrossLines(Point startPoint, Point endPoint, int hookDist, int lineID)
            {
                // Compares horizontal runs only. The candidate's run, at StartPoint.Y + hookDist
                // between the start and end X, is tested against the run of every stored line with
                // a different ID. The test overlaps closed bounding boxes, so runs on the same Y
                // that touch or overlap in X count as crossing. Runs on different Y never do,
                // since every run is flat, and vertical legs are not tested.
                LineInfo ln = new LineInfo(lineID, startPoint, endPoint, hookDist, LineInfo.LineType.Normal);

                Point line_Lift_Start = new Point(ln.StartPoint.X, ln.StartPoint.Y + ln.HookDist);
                Point line_Lift_End = new Point(ln.EndPoint.X, ln.StartPoint.Y + ln.HookDist);

                foreach (LineInfo l in this.mLineInfoList)
                {
                    if (lineID != l.LineID) //同じ線は除外
                    {
                        Point cross_Lift_Start = new Point(l.StartPoint.X, l.StartPoint.Y + l.HookDist);
                        Point cross_Lift_End = new Point(l.EndPoint.X, l.StartPoint.Y + l.HookDist);

                        if (Math.Min(line_Lift_Start.X, line_Lift_End.X) <= Math.Max(cross_Lift_Start.X, cross_Lift_End.X) &&
                            Math.Min(line_Lift_Start.Y, line_Lift_End.Y) <= Math.Max(cross_Lift_Start.Y, cross_Lift_End.Y) &&
                            Math.Min(cross_Lift_Start.X, cross_Lift_End.X) <= Math.Max(line_Lift_Start.X, line_Lift_End.X) &&
                            Math.Min(cross_Lift_Start.Y, cross_Lift_End.Y) <= Math.Max(line_Lift_Start.Y, line_Lift_End.Y))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// One elbow line from StartPoint to EndPoint whose horizontal run lies HookDist pixels
        /// below StartPoint, or above it when negative. For example, an OC bottom at Y = 40 with
        /// HookDist 12 runs at Y = 52 before dropping to a BC top at Y = 75.
        /// </summary>
        private class LineInfo
        {
            private int mLineId;
            public enum LineType : int
            {
                /// <summary>
                /// 普通の線
                /// </summary>
                Normal,
                /// <summary>
                /// 太い線
                /// </summary>
                Bold,
                /// <summary>
                /// 二重線
                /// </summary>
                Double
            }
            public LineType LineTypeInfo;
            public int LineID
            {
                get
                {
                    return this.mLineId;
                }
            }
            public Point StartPoint;
            public Point EndPoint;
            public int HookDist;
            public LineInfo(int lineId, Point startPoint, Point endPoint, int hookDist, LineType lineType)
            {
                this.mLineId = lineId;
                this.StartPoint = startPoint;
                this.EndPoint = endPoint;
                this.HookDist = hookDist;
                this.LineTypeInfo = lineType;
            }
        }

        /// <summary>
        /// Read-only value for a junction candidate or dot; value equality over X, Y and PointSize
        /// drives the duplicate checks in GetPointsWhereToBePutendBall.
        /// </summary>
        private struct PointInfo
        {
            private int _pointX;
            public int X { get { return _pointX; } }
            private int _pointY;
            public int Y { get { return _pointY; } }
            private int _pointSize;
            public int PointSize { get { return _pointSize; } }
            public PointInfo(int pointX, int pointY, int pointSize)
            {
                this._pointX = pointX;
                this._pointY = pointY;
                this._pointSize = pointSize;
            }
        }

        /// <summary>
        /// Sets the static sizes and fonts. The box size here drives all layout arithmetic and
        /// GetDrawFieldSize, and UnitImageSupplier reads the icon size during its own static
        /// construction.
        /// </summary>
        static SystemDiagramDrawer()
        {
            UNIT_BOX_SIZE = new Size(80, 40);
            UNIT_BOX_DISP_FONT = afc.usw();
            UNIT_BOX_DISP_FONT_SIZE = 9;

            UNIT_BOX_IMAGE_SIZE = new Size(30, 30);
            UNIT_BOX_NAME_FONT = afc.usw();
            UNIT_BOX_NAME_FONT_SIZE = 16;
        }
        /// <summary>
        /// imageSize fixes the bitmap size for every later Draw call; fontRatio scales both fonts.
        /// </summary>
        public SystemDiagramDrawer(Size imageSize, float fontRatio)
        {
            this.mImageSize = imageSize;
            this.mFontBaseRatio = fontRatio;
        }

        /// <summary>
        /// Write-only; affects the boxes and text created by later Draw calls.
        /// </summary>
        public float FontRatio
        {
            set
            {
                this.mFontBaseRatio = value;
            }
        }

        /// <summary>
        /// Draws with no box highlighted, unless one has the DISP_SERIES_INIT address.
        /// isMultiSeries is true, so non-drawable series leave no message.
        /// </summary>
        public Bitmap Draw(SystemDiagramDispModel model)
        {
            return Draw(model, DISP_SERIES_INIT, true);
        }

        /// <summary>
        /// 全シリーズとTRを描画する
        /// </summary>
        public Bitmap Draw(SystemDiagramDispModel model, int selectingAddress, bool isMultiSeries)
        {
            // A null model gives null rather than an empty bitmap.
            if (model == null)
            {
                return null;
            }

            // The bitmap size comes from mImageSize, not from the model; parts of the layout
            // beyond it are cut off.
            Bitmap bitmap = new Bitmap(this.mImageSize.Width, this.mImageSize.Height);
            Graphics g = Graphics.FromImage(bitmap);

            // シリーズの描画初期位置
            Point seriesDrawPoint = new Point(0, 0);
            // TRが存在しているなら、TRの分だけ描画初期位置をずらす
            if (model.TR != null)
            {
                // With a TR, the series start one slot right and one row down, at (90, 75),
                // leaving the top-left position for the TR box.
                seriesDrawPoint = new Point(
                    UNIT_BOX_SIZE.Width + UNIT_BOX_H_SPACE + seriesDrawPoint.X,
                    UNIT_BOX_SIZE.Height + UNIT_BOX_V_SPACE + seriesDrawPoint.Y
                    );
            }

            // Keeps each series' boxes, or null for a non-drawable series, so that TR lines can be
            // attached once all series are laid out.
            List<List<UnitBoxDrawInfo>> seriesUnitInfo = new List<List<UnitBoxDrawInfo>>();

            //各シリーズを描画
            foreach (SystemDiagramSeries series in model.SeriesList)
            {
                List<UnitBoxDrawInfo> unitDrawInfo;
                Rectangle availRectangle =
                    DrawSystemConnectionDiagram(g, series, seriesDrawPoint,
                                                out unitDrawInfo, model.TR != null, selectingAddress, isMultiSeries);
                seriesUnitInfo.Add(unitDrawInfo);

                //次のシリーズのために描画位置を下げる
                if (availRectangle != default(Rectangle))
                {
                    // A default rectangle means the series took no space (multi-series mode with a
                    // non-drawable series), so the next series reuses the same Y; otherwise it
                    // starts 50 pixels below this series' bottom.
                    seriesDrawPoint.Y = availRectangle.Bottom + DIAGRAM_TOP_MGN;
                }
            }

            //TRを描画
            if (model.TR != null)
            {
                // The TR box sits at the origin, is drawn as checked, and uses the single-slot
                // constructor.
                UnitBoxDrawInfo trDrawInfo = new UnitBoxDrawInfo(
                    model.TR.Address,
                    (AttributeCodes)model.TR.AttributeCode,
                    true,
                    new Point(0, 0),
                    this.mFontBaseRatio);

                trDrawInfo.Draw(g, selectingAddress);

                int lineId;
                LineDrawInfo lineDrawInfo = new LineDrawInfo();

                // All TR lines share one ID, so their split points get dots and CheckCrossLines
                // would not separate them from each other.
                lineId = lineDrawInfo.GetNewID();

                foreach (List<UnitBoxDrawInfo> drawInfos in seriesUnitInfo)
                {
                    if (drawInfos != null)
                    {
                        //シリーズの中のユニットで、TRに接続されているICを探す
                        foreach (UnitBoxDrawInfo drawInfo in drawInfos)
                        {
                            // Only boxes with these four attribute codes are candidates. A line is
                            // drawn when the unit's connect list in UnitAttributeInfo holds the
                            // TR's address and attribute code.
                            if (drawInfo.Attr == AttributeCodes.MT_SV_IC211AAA ||
                                drawInfo.Attr == AttributeCodes.MT_SV_BS211AAANOTHERINFO ||
                                drawInfo.Attr == AttributeCodes.MT_SV_BS211AAA ||
                                drawInfo.Attr == AttributeCodes.MT_SV_BS211AAAWITHCOU1)
                            {
                                bool drawLine = false;
                                foreach (Units unit in MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[drawInfo.Addr].ConnectInfo.UnitList)
                                {
                                    if (unit.Address == model.TR.Address &&
                                        unit.AttributeCode == model.TR.AttributeCode)
                                    {
                                        drawLine = true;
                                        break;
                                    }
                                }

                                if (drawLine)
                                {
                                    // The start is 15 pixels left of the IC's top middle, and the
                                    // run sits 12 pixels above the IC top. Because the IC row is
                                    // lowered by trLineHeight when a TR exists, this run falls
                                    // between the IC top and the runs of the BC or OC lines, which
                                    // sit 24 pixels above it.
                                    Point tmpDrawPoint = drawInfo.GetConnectionPointTop();
                                    //TRからの線だけは常にまっすぐ降ろす
                                    tmpDrawPoint = new Point(tmpDrawPoint.X - 15, tmpDrawPoint.Y);
                                    lineDrawInfo.AddLineInfo(
                                        tmpDrawPoint,
                                        trDrawInfo.GetConnectionPointBottom(),
                                        -V_CONNECT_VERT_DIST,
                                        LineInfo.LineType.Normal,
                                        lineId);
                                }
                            }
                        }
                    }
                }

                // TR lines are painted last, after every series box, so they show over anything
                // they cross.
                lineDrawInfo.DrawLines(g);
            }

            return bitmap;
        }

        /// <summary>
        /// ERD表示・シリーズ情報モデルから、ERD表示を表す画像を生成する
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Bitmap Draw(SystemDiagramSeries model)
        {
            // Single-series variant: draws at the origin with no TR space and no highlight, shows
            // a message for a non-drawable series, and discards the layout rectangle.
            if (model == null)
            {
                return null;
            }

            Bitmap bitmap = new Bitmap(this.mImageSize.Width, this.mImageSize.Height);
            Graphics g = Graphics.FromImage(bitmap);

            Point seriesDrawPoint = new Point(0, 0);

            List<UnitBoxDrawInfo> seriesUnitInfo;
            DrawSystemConnectionDiagram(g, model, seriesDrawPoint, out seriesUnitInfo, false);

            return bitmap;
        }

        /// <summary>
        /// ERD表示に必要な大きさを取得
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static Size GetDrawFieldSize(SystemDiagramDispModel model, bool isMultiSeries, float fontRatio)
        {
            // Estimates the bitmap size for Draw. It starts at 1 by 1, adds the TR row if present,
            // adds a height for each drawable series, and finally adds a width for the widest
            // series. Widths are counted in slots, not taken from an actual layout.
            Size retSize = new Size(1, 1);
            bool isExistTR = false;

            //TRが存在しているなら、表示
            if (model.TR != null)
            {
                // A TR adds one box width, and one box height plus 50 pixels.
                retSize = retSize + new Size(UNIT_BOX_SIZE.Width, UNIT_BOX_SIZE.Height + DIAGRAM_TOP_MGN);
                isExistTR = true;
            }
            // Used only to measure status messages; it matches the font used to draw them in
            // DrawSystemConnectionDiagram.
            Font drawFont = new Font(UNIT_BOX_NAME_FONT, UNIT_BOX_NAME_FONT_SIZE * fontRatio);
            int numOfMaxWidth = 0;
            //描画に必要なサイズを算出
            foreach (SystemDiagramSeries series in model.SeriesList)
            {
                if (series != null)
                {
                    if (series.DrawStatus == SystemDiagramDrawStatus.CanDrawing)
                    {
                        int numOfLines;
                        int numOfOc;
                        int numOfIcRc;
                        int maxWidthOfSeries;
                        // numOfLines counts the non-empty rows among OC, BC, IC and RC.
                        numOfLines = 0;
                        if (series.OcLineUnits.Count > 0)
                        {
                            numOfLines++;
                        }
                        if (series.BcLineUnits.Count > 0)
                        {
                            numOfLines++;
                        }
                        if (series.IcLineUnits.Count > 0)
                        {
                            numOfLines++;
                        }
                        if (series.RcLineUnits.Count > 0)
                        {
                            numOfLines++;
                        }

                        numOfOc = series.OcLineUnits.Count;
                        int BcWidthCnt = 0;
                        // With BCs, each BC is as wide as its children: the number of ICs under
                        // its address, plus one for every interlock target that is not itself an
                        // IC of the series. A BC with no counted children takes one slot. The OC
                        // width becomes the larger of the OC count and this sum.
                        if (series.BcLineUnits.Count > 0)
                        {
                            // Indexed directly by parent address, so the code needs parent
                            // addresses from 0 to 255.
                            int[] BcWidthCalc = new int[256];

                            List<int> calcBcWidthSv = new List<int>();
                            foreach (SystemDiagramSeries.IcLine icInfo in series.IcLineUnits)
                            {
                                if (!calcBcWidthSv.Contains(icInfo.Parent.Address))
                                {
                                    calcBcWidthSv.Add(icInfo.Parent.Address);

                                    BcWidthCalc[icInfo.Parent.Address] = 0;
                                }
                                // Example: a BC at address 5 with ICs 10 and 11, where IC 10
                                // interlocks with an address not among the series ICs, ends with a
                                // count of 3.
                                BcWidthCalc[icInfo.Parent.Address]++;

                                foreach (Units unit in icInfo.Interlock)
                                {
                                    bool exist = false;

                                    foreach (SystemDiagramSeries.IcLine icInfoSub in series.IcLineUnits)
                                    {
                                        if (icInfoSub.Unit.Address == unit.Address &&
                                            icInfoSub.Unit.AttributeCode == unit.AttributeCode)
                                        {
                                            exist = true;
                                            break;
                                        }
                                    }

                                    if (!exist)
                                    {
                                        BcWidthCalc[icInfo.Parent.Address]++;
                                    }
                                }
                            }


                            // Only BCs whose address appeared as a parent use the computed count;
                            // any other BC adds one slot.
                            foreach (SystemDiagramSeries.BcLine bcInfo in series.BcLineUnits)
                            {
                                if (calcBcWidthSv.Contains(bcInfo.Unit.Address))
                                {
                                    BcWidthCnt += BcWidthCalc[bcInfo.Unit.Address];
                                }
                                else
                                {
                                    BcWidthCnt++;
                                }
                            }

                            numOfOc = (series.OcLineUnits.Count > BcWidthCnt) ? series.OcLineUnits.Count : BcWidthCnt;
                        }

                        // The series width is the largest of the OC/BC width, the IC count and the
                        // RC count; numOfMaxWidth keeps the largest over all series.
                        numOfIcRc = (series.IcLineUnits.Count > series.RcLineUnits.Count) ? series.IcLineUnits.Count : series.RcLineUnits.Count;
                        maxWidthOfSeries = (numOfOc > numOfIcRc) ? numOfOc : numOfIcRc;
                        numOfMaxWidth = (numOfMaxWidth > maxWidthOfSeries) ? numOfMaxWidth : maxWidthOfSeries;

                        if (isExistTR)
                        {
                            // Height per series: rows * 75 - 35 + 12 * (rows - 1), plus 12 for the
                            // TR line, plus 50. Three rows with a TR give 225 - 35 + 24 + 12 + 50
                            // = 276.
                            retSize = retSize + new Size(0, ((UNIT_BOX_SIZE.Height + UNIT_BOX_V_SPACE) * numOfLines - UNIT_BOX_V_SPACE + V_CONNECT_VERT_DIST * (numOfLines - 1) + V_CONNECT_VERT_DIST + DIAGRAM_TOP_MGN));
                            System.Diagnostics.Trace.WriteLine(retSize.ToString());
                        }
                        else
                        {
                            // Same without the TR line height, so three rows give 264.
                            retSize = retSize + new Size(0, ((UNIT_BOX_SIZE.Height + UNIT_BOX_V_SPACE) * numOfLines - UNIT_BOX_V_SPACE + V_CONNECT_VERT_DIST * (numOfLines - 1) + DIAGRAM_TOP_MGN));
                            System.Diagnostics.Trace.WriteLine(retSize.ToString());
                        }
                    }
                    else
                    {
                        // In single-series mode a non-drawable series shows a message, and retSize
                        // is replaced by the measured message size, dropping anything added
                        // before. In multi-series mode such a series adds nothing.
                        if (!isMultiSeries)
                        {
                            Size drawMessageSize = new Size(0, 0);
                            // A throwaway 10 by 10 bitmap supplies a Graphics object for
                            // MeasureString.
                            using (Image dummyImage = new Bitmap(10, 10))
                            {
                                using (Graphics dummyGraphics = Graphics.FromImage(dummyImage))
                                {
                                    SizeF tmpMessageSize = new SizeF(0.0f, 0.0f);
                                    if (series.DrawStatus == SystemDiagramDrawStatus.Unretrieval)
                                    {
                                        tmpMessageSize = dummyGraphics.MeasureString(Resources.ConnectInfoImageDrawer_002, drawFont);
                                    }
                                    else if (series.DrawStatus == SystemDiagramDrawStatus.Uncorrespondence)
                                    {
                                        string tmpDrawMessage = Resources.ConnectInfoImageDrawer_001;

                                        // The invalid IC addresses are each formatted with
                                        // afc.uke(), joined with afc.uif() between them, and
                                        // appended through afc.vtg() together with a newline and a
                                        // label, the same way the drawn message is built.
                                        if (series.NGICUnitAdrList.Length > 0)
                                        {
                                            string adrStr = "";
                                            for (int i = 0; i < series.NGICUnitAdrList.Length; i++)
                                            {
                                                if (i == 0)
                                                {
                                                    adrStr = series.NGICUnitAdrList[i].ToString(afc.uke());
                                                }
                                                else
                                                {
                                                    adrStr = adrStr + afc.uif() + series.NGICUnitAdrList[i].ToString(afc.uke());
                                                }
                                            }

                                            tmpDrawMessage += string.Format(afc.vtg(), Environment.NewLine, Resources.ConnectInfoImageDrawer_001_InvalAdr, adrStr);
                                        }

                                        tmpMessageSize = dummyGraphics.MeasureString(tmpDrawMessage, drawFont);
                                    }
                                    drawMessageSize = new Size((int)tmpMessageSize.Width, (int)tmpMessageSize.Height);
                                }
                            }

                            retSize = drawMessageSize;
                        }
                    }
                }
            }

            // Width: one slot pitch per counted slot plus one box width, so 4 slots give 90 * 4 +
            // 80 = 440. This is added to the starting 1 pixel and to any TR width or message width
            // already in retSize.
            retSize = retSize + new Size((UNIT_BOX_SIZE.Width + UNIT_BOX_H_SPACE) * numOfMaxWidth + UNIT_BOX_SIZE.Width, 0);
            System.Diagnostics.Trace.WriteLine(retSize.ToString());

            return retSize;
        }

        /// <summary>
        /// ERD表示を描画する
        /// </summary>
        private Rectangle DrawSystemConnectionDiagram(Graphics g,
                                                      SystemDiagramSeries series,
                                                      Point seriesDrawPoint,
                                                      out List<UnitBoxDrawInfo> seriesUnitDrawInfo,
                                                      bool useTR)
        {
            // Shortcut with DISP_SERIES_INIT as the selecting address and isMultiSeries false, so
            // a non-drawable series draws its message.
            return DrawSystemConnectionDiagram(g, series, seriesDrawPoint, out seriesUnitDrawInfo, useTR, DISP_SERIES_INIT, false);
        }

        /// <summary>
        /// seriesからBCとその配下ICの関係を作成する
        /// </summary>
        private void CreateBcLineConnectionAnalyzeInfo(SystemDiagramSeries series, ref Dictionary<int, List<int>> resultBcToIc)
        {
            // 領域初期化
            resultBcToIc = new Dictionary<int, List<int>>();
            // seriesを解析する
            foreach (var ics in series.IcLineUnits)
            {
                // nullなら解析できない
                if (ics == null || ics.Unit == null || ics.Parent == null)
                {
                    // Lines with a null unit or parent cannot be placed under a BC, so they are
                    // left out of the map.
                    continue;
                }

                // 親ユニットがBCでなかったらスルー
                if (!(ics.Parent.AttributeCode == 0b10000100 || ics.Parent.AttributeCode == 0b10100110 || ics.Parent.AttributeCode == 0b10100111 || ics.Parent.AttributeCode == 0b10101000 || ics.Parent.AttributeCode == 0b10101001))
                {
                    // Only parents with one of the five listed attribute codes count as BCs; ICs
                    // under any other parent get no entry, and so no box when BCs are present.
                    continue;
                }

                // STEP: Try insert BC
                if (!resultBcToIc.ContainsKey(ics.Parent.Address))
                {
                    // A BC's IC list keeps IcLineUnits order, which becomes the left-to-right
                    // order of its ICs; a repeated IC address adds another slot to the BC.
                    resultBcToIc[ics.Parent.Address] = new List<int>();
                }

                // STEP: Add IC To BC List
                resultBcToIc[ics.Parent.Address].Add(ics.Unit.Address);
            }
        }

        /// <summary>
        /// RC線情報から、RC→IC、IC→RCの接続関係とRC線情報を作成する
        /// </summary>
        private void CreateICLinkAnalyzeInfo(SystemDiagramSeries series, ref Dictionary<int, List<int>> refIcs, ref Dictionary<int, List<int>> refIcsLink, ref Dictionary<int, SystemDiagramSeries.RcLine> refIcLinkSymbol)
        {
            // All three maps are created fresh, replacing whatever the caller passed in. RC-to-IC
            // lists keep every parent, duplicates included; IC-to-RC lists hold each RC once; the
            // RcLine map keeps the last entry per RC address.
            refIcs = new Dictionary<int, List<int>>();
            refIcsLink = new Dictionary<int, List<int>>();
            refIcLinkSymbol = new Dictionary<int, SystemDiagramSeries.RcLine>();

            foreach (var rc in series.RcLineUnits)
            {
                if (rc == null || rc.Unit == null || rc.Parent == null || rc.Parent.Count <= 0)
                {
                    continue;
                }
                foreach (var icRc in rc.Parent)
                {
                    if (icRc == null)
                    {
                        continue;
                    }
                    // ICの%提示通番取得
                    int icAdr = icRc.Address;

                    // RC → IC
                    if (!refIcs.ContainsKey(rc.Unit.Address))
                    {
                        refIcs[rc.Unit.Address] = new List<int>();
                    }
                    refIcs[rc.Unit.Address].Add(icAdr);

                    // IC → RC
                    if (!refIcsLink.ContainsKey(icAdr))
                    {
                        refIcsLink[icAdr] = new List<int>();
                    }
                    if (!refIcsLink[icAdr].Contains(rc.Unit.Address))
                    {
                        refIcsLink[icAdr].Add(rc.Unit.Address);
                    }
                }

                // Recorded only for RC lines that passed the null and empty-parent checks; RCs
                // skipped here never get a box.
                refIcLinkSymbol[rc.Unit.Address] = rc;
            }
        }

        /// <summary>
        /// IC線情報を%提示通番で引けるようにする
        /// </summary>
        private void CreateICLinkAnalyzeInfo2(SystemDiagramSeries series, ref Dictionary<int, SystemDiagramSeries.IcLine> refIcLinkSymbol)
        {
            // Maps each IC address to its IcLine; for a repeated address the last line wins.
            refIcLinkSymbol = new Dictionary<int, SystemDiagramSeries.IcLine>();

            foreach (var icLink in series.IcLineUnits)
            {
                if (icLink == null || icLink.Unit == null)
                {
                    continue;
                }

                refIcLinkSymbol[icLink.Unit.Address] = icLink;
            }
        }

        /// <summary>
        /// ERD表示を描画する（大元）
        /// </summary>
        private Rectangle DrawSystemConnectionDiagram(Graphics g,
                                                      SystemDiagramSeries series,
                                                      Point seriesDrawPoint,
                                                      out List<UnitBoxDrawInfo> seriesUnitDrawInfo,
                                                      bool useTR,
                                                      int selectingAddress,
                                                      bool isMultiSeries)
        {
            // For a drawable series this placeholder is replaced at the end; a non-drawable series
            // gets a message rectangle or an empty one.
            Rectangle ret = new Rectangle(0, 0, 1, 1);
            if (series != null && series.DrawStatus == SystemDiagramDrawStatus.CanDrawing)
            {
                // BCが存在するか
                bool existBc = series.BcLineUnits.Count > 0;

                // BCの%提示通番 → 配下ICの%提示通番リスト
                Dictionary<int, List<int>> analyzedIcInfoFindingFromBc = null;
                // RCの%提示通番 → 接続ICの%提示通番リスト
                Dictionary<int, List<int>> rcToIcConnection = null;
                // ICの%提示通番 → 接続RCの%提示通番リスト
                Dictionary<int, List<int>> connectedIcInfoUseFindFromUnit = null;
                // IC線情報
                Dictionary<int, SystemDiagramSeries.IcLine> analyzedIcInfo = null;
                // RC線情報
                Dictionary<int, SystemDiagramSeries.RcLine> analyzedRcInfo = null;
                // The BC map exists only when there are BCs, and later code reads it only inside
                // existBc branches.
                if (existBc)
                {
                    CreateBcLineConnectionAnalyzeInfo(series, ref analyzedIcInfoFindingFromBc);
                }
                // The IC and RC lookups are built for every drawable series, with or without BCs.
                CreateICLinkAnalyzeInfo2(series, ref analyzedIcInfo);
                CreateICLinkAnalyzeInfo(
                    series,
                    ref rcToIcConnection,
                    ref connectedIcInfoUseFindFromUnit,
                    ref analyzedRcInfo
                );


                //位置情報を算出
                Dictionary<int, UnitBoxDrawInfo> ocDrawInfo = new Dictionary<int, UnitBoxDrawInfo>();
                Dictionary<int, UnitBoxDrawInfo> bcDrawInfo = new Dictionary<int, UnitBoxDrawInfo>();
                Dictionary<int, UnitBoxDrawInfo> icDrawInfo = new Dictionary<int, UnitBoxDrawInfo>();
                Dictionary<int, UnitBoxDrawInfo> rcDrawInfo = new Dictionary<int, UnitBoxDrawInfo>();

                //描画するのに必要な線の情報リスト
                LineDrawInfo ocDrawLineInfo = new LineDrawInfo();
                // Four separate line sets keep the layers apart: IDs group lines only within one
                // set, and crossing checks only see lines of the same set.
                LineDrawInfo bcDrawLineInfo = new LineDrawInfo();
                LineDrawInfo icDrawLineInfo = new LineDrawInfo();
                LineDrawInfo icRcLineDrawInfo = new LineDrawInfo();

                // Deepest interlock run and deepest IC-to-RC run below the IC row; both decide the
                // final RC row and the returned height.
                int maxDistFromIcBox = 0;
                int maxDistIcToRc = 0;

                int drawPointY;
                int drawPointBcY;
                int drawPointIcY;
                int drawPointRcY;

                // TRからの線の分の高さ
                int trLineHeight = 0;
                // With a TR, the IC row drops 12 extra pixels to make room for the TR lines above
                // the ICs.
                if (useTR)
                {
                    trLineHeight = V_CONNECT_VERT_DIST;
                }

                // 各段の描画位置
                if (existBc)
                {
                    // Rows are 75 pixels apart. With seriesDrawPoint.Y = 75 and a TR: OC at 75, BC
                    // at 150, IC at 237, RC at 312. The RC row is moved again once its lines are
                    // laid out.
                    drawPointY = seriesDrawPoint.Y;
                    drawPointBcY = drawPointY + UNIT_BOX_V_SPACE + UNIT_BOX_SIZE.Height;
                    drawPointIcY = drawPointBcY + UNIT_BOX_V_SPACE + UNIT_BOX_SIZE.Height + trLineHeight;
                    drawPointRcY = drawPointIcY + UNIT_BOX_V_SPACE + UNIT_BOX_SIZE.Height;
                }
                else
                {
                    // Without BCs the IC row follows the OC row directly, and drawPointBcY goes
                    // unused.
                    drawPointY = seriesDrawPoint.Y;
                    drawPointIcY = drawPointY + UNIT_BOX_V_SPACE + UNIT_BOX_SIZE.Height + trLineHeight;
                    drawPointRcY = drawPointIcY + UNIT_BOX_V_SPACE + UNIT_BOX_SIZE.Height;
                    drawPointBcY = 0;
                }

                // OCボックス位置算出
                {
                    // OCs are placed left to right, one slot each, 90 pixels apart. A later OC
                    // with the same address replaces the earlier dictionary entry, while X still
                    // advances.
                    int drawPointX = seriesDrawPoint.X;

                    for (int i = 0; i < series.OcLineUnits.Count; i++)
                    {
                        SystemDiagramSeries.OcLine ocInfo = series.OcLineUnits[i];

                        if ((ocInfo != null) && (ocInfo.Unit != null))
                        {
                            int addr = ocInfo.Unit.Address;
                            int attrCode = ocInfo.Unit.AttributeCode;

                            bool isChecked = ocInfo.IsChecked;

                            UnitBoxDrawInfo drawInfo =
                                new UnitBoxDrawInfo(addr, (AttributeCodes)attrCode, isChecked,
                                                    new Point(drawPointX, drawPointY), this.mFontBaseRatio);

                            ocDrawInfo[drawInfo.Addr] = drawInfo;

                            drawPointX += drawInfo.GetBoxWidth() + UNIT_BOX_H_SPACE;
                        }

                    }
                }

                // With BCs, ICs are placed only under their BC, so an IC whose parent is not in
                // the BC map gets no box.
                if (existBc)
                {
                    // BCボックスとその配下ICボックスの位置算出
                    int drawPointX = seriesDrawPoint.X;

                    for (int i = 0; i < series.BcLineUnits.Count; i++)
                    {
                        SystemDiagramSeries.BcLine bcInfo = series.BcLineUnits[i];

                        if ((bcInfo != null) && (bcInfo.Unit != null))
                        {
                            // May be null, in which case the SV address is left out.
                            SystemDiagramUnitInfo unit = series.FindUnitInfo(bcInfo.Unit.Address);
                            UnitBoxDrawInfo bcBoxInfo;

                            // A BC without ICs takes one slot; one with ICs takes one slot per
                            // listed IC.
                            if (!analyzedIcInfoFindingFromBc.ContainsKey(bcInfo.Unit.Address))
                            {
                                bcBoxInfo = new UnitBoxDrawInfo(
                                    bcInfo.Unit.Address,
                                    (AttributeCodes)bcInfo.Unit.AttributeCode,
                                    bcInfo.IsChecked,
                                    new Point(drawPointX, drawPointBcY),
                                    this.mFontBaseRatio,
                                    unit?.ConnectedSvForBcBs);
                            }
                            else
                            {
                                // 配下ICの数だけ幅を取る
                                bcBoxInfo = new UnitBoxDrawInfo(
                                    bcInfo.Unit.Address,
                                    (AttributeCodes)bcInfo.Unit.AttributeCode,
                                    bcInfo.IsChecked,
                                    new Point(drawPointX, drawPointBcY),
                                    this.mFontBaseRatio,
                                    (uint)analyzedIcInfoFindingFromBc[bcInfo.Unit.Address].Count,
                                    unit?.ConnectedSvForBcBs);

                                // 配下ICの描画開始位置
                                int drawPointXForIc = drawPointX;
                                // ICs start at the BC's left edge and step 90 pixels. A BC of 2
                                // ICs at X = 0 spans 170 pixels with ICs at 0 and 90, and the next
                                // BC starts at 180. A listed address without an IcLine still
                                // widens the BC, but drawPointXForIc advances only for placed ICs,
                                // so the empty space ends up at the BC's right.
                                for (int j = 0; j < analyzedIcInfoFindingFromBc[bcInfo.Unit.Address].Count; j++)
                                {
                                    int addrIc = analyzedIcInfoFindingFromBc[bcInfo.Unit.Address][j];
                                    if (analyzedIcInfo.ContainsKey(addrIc))
                                    {
                                        SystemDiagramSeries.IcLine icInfo = analyzedIcInfo[addrIc];
                                        if ((icInfo != null) && (icInfo.Unit != null))
                                        {
                                            SystemDiagramUnitInfo unitInfo = series.FindUnitInfo(icInfo.Unit.Address);
                                            UnitBoxDrawInfo record = new UnitBoxDrawInfo(icInfo.Unit.Address, (AttributeCodes)icInfo.Unit.AttributeCode, icInfo.IsChecked, new Point(drawPointXForIc, drawPointIcY), this.mFontBaseRatio, unitInfo?.GetConnectedSv());
                                            icDrawInfo[icInfo.Unit.Address] = record;
                                            drawPointXForIc += record.GetBoxWidth() + UNIT_BOX_H_SPACE;
                                        }
                                    }
                                }
                            }

                            // The BC is recorded, and the next BC starts one gap after its full
                            // width.
                            bcDrawInfo[bcBoxInfo.Addr] = bcBoxInfo;
                            drawPointX += bcBoxInfo.GetBoxWidth() + UNIT_BOX_H_SPACE;
                        }
                    }
                }
                else
                {
                    // ICボックス位置算出
                    int drawPointX = seriesDrawPoint.X;

                    // Without BCs, every IC of the series is placed in list order, one slot each.
                    for (int i = 0; i < series.IcLineUnits.Count; i++)
                    {
                        SystemDiagramSeries.IcLine icInfo = series.IcLineUnits[i];

                        if ((icInfo != null) && (icInfo.Unit != null))
                        {
                            SystemDiagramUnitInfo unit = series.FindUnitInfo(icInfo.Unit.Address);

                            UnitBoxDrawInfo icBoxInfo = new UnitBoxDrawInfo(
                                icInfo.Unit.Address,
                                (AttributeCodes)icInfo.Unit.AttributeCode,
                                icInfo.IsChecked,
                                new Point(drawPointX, drawPointIcY),
                                this.mFontBaseRatio,
                                unit?.GetConnectedSv());
                            icDrawInfo[icBoxInfo.Addr] = icBoxInfo;

                            drawPointX += icBoxInfo.GetBoxWidth() + UNIT_BOX_H_SPACE;
                        }
                    }
                }

                // RCボックスのX座標算出（IC順）
                List<UnitBoxDrawInfo> seriesIcDrawInfo = new List<UnitBoxDrawInfo>(icDrawInfo.Values);
                // RCs are placed in order of their ICs from left to right, so each RC lands under
                // its leftmost IC where possible.
                seriesIcDrawInfo.Sort(delegate(UnitBoxDrawInfo a, UnitBoxDrawInfo b)
                {
                    return a.DrawPt.X - b.DrawPt.X;
                });

                // RC addresses already placed; each RC is positioned once, by the first IC that
                // reaches it.
                List<int> rcDrawFinishing = new List<int>();

                foreach (UnitBoxDrawInfo icBox in seriesIcDrawInfo)
                {
                    if (!connectedIcInfoUseFindFromUnit.ContainsKey(icBox.Addr))
                    {
                        continue;
                    }

                    foreach (int rcAddr in connectedIcInfoUseFindFromUnit[icBox.Addr])
                    {
                        if (rcDrawFinishing.Contains(rcAddr) || !analyzedRcInfo.ContainsKey(rcAddr))
                        {
                            continue;
                        }

                        SystemDiagramSeries.RcLine rcInfo = analyzedRcInfo[rcAddr];
                        if (rcInfo != null && rcInfo.Unit != null)
                        {
                            // 表示候補x値
                            int? drawX = null;

                            // An RC with no RC-to-IC entry keeps drawX null and gets no box.
                            if (rcInfo.Unit != null && rcToIcConnection.ContainsKey(rcInfo.Unit.Address))
                            {
                                // 接続ICのうち最も左のICのX座標を候補とする
                                if (rcInfo.Parent != null)
                                {
                                    // The candidate X is the smallest X among the RC's parent ICs
                                    // that have boxes.
                                    foreach (Units ic in rcInfo.Parent)
                                    {
                                        if (ic == null)
                                        {
                                            continue;
                                        }
                                        int candidateIc = ic.Address;
                                        if (!icDrawInfo.ContainsKey(candidateIc))
                                        {
                                            continue;
                                        }
                                        if (!drawX.HasValue || drawX > icDrawInfo[candidateIc].DrawPt.X)
                                        {
                                            drawX = icDrawInfo[candidateIc].DrawPt.X;
                                        }
                                    }
                                }

                                // 既に配置済のRCとX座標が重なる場合は候補を取り消す
                                if (drawX.HasValue)
                                {
                                    // Two RCs may not share an X, so a candidate that is already
                                    // taken is dropped.
                                    foreach (var u in rcDrawInfo.Values)
                                    {
                                        if (drawX.Value == u.DrawPt.X)
                                        {
                                            drawX = null;
                                            break;
                                        }
                                    }
                                }
                                // 候補がなければ、配置済RCの右端の次に置く
                                if (!drawX.HasValue)
                                {
                                    // Fallback: one slot pitch right of the placed RC with the
                                    // greatest X, so placed RCs at 0 and 90 put the new one at
                                    // 180. If no RC is placed yet, drawX stays null and the RC is
                                    // skipped; it is also left out of rcDrawFinishing, so a later
                                    // IC can try it again.
                                    UnitBoxDrawInfo rightMostInfo = null;
                                    foreach (var u in rcDrawInfo.Values)
                                    {
                                        if (!drawX.HasValue || drawX < u.DrawPt.X)
                                        {
                                            rightMostInfo = u;
                                            drawX = u.DrawPt.X;
                                        }
                                    }

                                    if (drawX.HasValue && rightMostInfo != null)
                                    {
                                        drawX += rightMostInfo.GetBoxWidth() + UNIT_BOX_H_SPACE;
                                    }
                                }
                            }

                            if (drawX.HasValue)
                            {
                                // RC boxes take their Y from the provisional RC row; it is
                                // overwritten once the IC-to-RC lines are measured.
                                rcDrawInfo[rcInfo.Unit.Address] = new UnitBoxDrawInfo(
                                    rcInfo.Unit.Address,
                                    (AttributeCodes)rcInfo.Unit.AttributeCode,
                                    rcInfo.IsChecked,
                                    new Point(drawX.Value, drawPointRcY),
                                    this.mFontBaseRatio);

                                rcDrawFinishing.Add(rcInfo.Unit.Address);
                            }
                        }
                    }
                }

                // 線の接続先となる左端のボックス
                UnitBoxDrawInfo topOcBox = GetMostLeftUnitBox(ocDrawInfo);
                // Lines from the OC row all meet the leftmost BC (or the leftmost IC when there
                // are no BCs) and the leftmost OC; each is null when its dictionary is empty.
                UnitBoxDrawInfo topSubBox;
                if (existBc)
                {
                    topSubBox = GetMostLeftUnitBox(bcDrawInfo);
                }
                else
                {
                    topSubBox = GetMostLeftUnitBox(icDrawInfo);
                }

                // Font for the branch numbers written beside the IC-to-BC lines.
                Font drawFont = new Font(UNIT_BOX_DISP_FONT, UNIT_BOX_DISP_FONT_SIZE * this.mFontBaseRatio);

                // OC → 先頭BC/ICの線
                int lineId = ocDrawLineInfo.GetNewID();
                // Bold lines run from each OC bottom to the top of the leftmost BC or IC, with the
                // run 12 pixels below the OCs. They share one ID, so their junction gets a dot.
                // Nothing is drawn when that box has the NOTHERINFO code.
                foreach (UnitBoxDrawInfo ocBox in ocDrawInfo.Values)
                {
                    if (topSubBox != null && topSubBox.Attr != AttributeCodes.MT_SV_BS211AAANOTHERINFO)
                    {
                        bool connect = false;
                        // For a DICONN box, the line needs the leftmost OC in that unit's connect
                        // list from UnitAttributeInfo. The lookup uses topOcBox, so the result is
                        // the same for every OC in this loop.
                        if (topSubBox.Attr == AttributeCodes.MT_SV_BS211AAADICONN)
                        {
                            foreach (Units connectUnit in MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[topSubBox.Addr].ConnectInfo.UnitList)
                            {
                                if (topOcBox.Addr == connectUnit.Address && (int)topOcBox.Attr == connectUnit.AttributeCode)
                                {
                                    connect = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            connect = true;
                        }

                        if (connect)
                        {
                            ocDrawLineInfo.AddLineInfo(ocBox.GetConnectionPointBottom(), topSubBox.GetConnectionPointTop(), V_CONNECT_VERT_DIST, LineInfo.LineType.Bold, lineId);
                        }
                    }
                }

                // A new ID keeps the BC-to-OC lines apart from the OC-to-first-box lines in the
                // same set.
                lineId = ocDrawLineInfo.GetNewID();
                if (existBc)
                {
                    foreach (UnitBoxDrawInfo bcBox in bcDrawInfo.Values)
                    {
                        // BC → OCの線
                        if (topOcBox != null)
                        {
                            // Each BC gets a bold line up to the leftmost OC, with the run 12
                            // pixels above the BC row.
                            ocDrawLineInfo.AddLineInfo(bcBox.GetConnectionPointTop(), topOcBox.GetConnectionPointBottom(), -V_CONNECT_VERT_DIST, LineInfo.LineType.Bold, lineId);
                        }

                        // 配下IC → BCの線（分岐番号ごと）
                        if (analyzedIcInfoFindingFromBc.ContainsKey(bcBox.Addr) && analyzedIcInfoFindingFromBc[bcBox.Addr] != null)
                        {
                            for (int j = 0; j < analyzedIcInfoFindingFromBc[bcBox.Addr].Count; j++)
                            {
                                int icAddr = analyzedIcInfoFindingFromBc[bcBox.Addr][j];
                                // An IC gets branch lines only if it has a box and a BunkiNo list,
                                // and its attribute in UnitAttributeInfo is not NOTHERINFO; for
                                // DICONN the leftmost OC must again be in its connect list.
                                if (icDrawInfo.ContainsKey(icAddr) &&
                                    analyzedIcInfo[icAddr].BunkiNo != null &&
                                    MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[icAddr].AttributeCode != (int)AttributeCodes.MT_SV_BS211AAANOTHERINFO)
                                {
                                    bool connect = false;
                                    if (MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[icAddr].AttributeCode == (int)AttributeCodes.MT_SV_BS211AAADICONN)
                                    {
                                        foreach (Units connectUnit in MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[icAddr].ConnectInfo.UnitList)
                                        {
                                            if (topOcBox.Addr == connectUnit.Address && (int)topOcBox.Attr == connectUnit.AttributeCode)
                                            {
                                                connect = true;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        connect = true;
                                    }

                                    if (connect)
                                    {
                                        // All branch lines of one IC share an ID, so their fork
                                        // gets a dot.
                                        int bcLineId = bcDrawLineInfo.GetNewID();
                                        for (int k = 0; k < analyzedIcInfo[icAddr].BunkiNo.Count; k++)
                                        {
                                            int bunkiNo = analyzedIcInfo[icAddr].BunkiNo[k];
                                            if (analyzedIcInfo.ContainsKey(icAddr))
                                            {
                                                UnitBoxDrawInfo icBox = icDrawInfo[icAddr];
                                                Point endPoint = default(Point);
                                                endPoint.Y = bcBox.GetConnectionPointBottom().Y;
                                                // Branch k rises from the IC top, runs 15 * k pixels
                                                // right, then goes up to the BC bottom; with the IC
                                                // top at X = 40, branch 1 ends at X = 55. The run
                                                // sits 12 pixels above the IC top, or 24 with a TR.
                                                endPoint.X = icBox.GetConnectionPointTop().X + BUNKI_LINE_SPACE * k;
                                                bcDrawLineInfo.AddLineInfo(icBox.GetConnectionPointTop(), endPoint, -(V_CONNECT_VERT_DIST + trLineHeight), LineInfo.LineType.Bold, bcLineId);

                                                // 分岐番号を表示
                                                if (bunkiNo >= 0)
                                                {
                                                    // Non-negative branch numbers are written
                                                    // right-aligned to the branch end, 2 pixels below
                                                    // the BC bottom. They are drawn at once, before any
                                                    // lines or boxes.
                                                    string bunkiText = bunkiNo.ToString();
                                                    Point textPoint = endPoint;
                                                    textPoint.Y += 2;
                                                    textPoint.X = textPoint.X - (int)g.MeasureString(bunkiText, drawFont).Width;
                                                    g.DrawString(bunkiText, drawFont, Brushes.Black, textPoint);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // IC → OCの線
                    lineId = ocDrawLineInfo.GetNewID();
                    // Without BCs, each IC with a parent line gets a bold line up to the leftmost
                    // OC, under the same NOTHERINFO and DICONN rules.
                    foreach (UnitBoxDrawInfo icBox in icDrawInfo.Values)
                    {
                        if (topOcBox != null &&
                            analyzedIcInfo.ContainsKey(icBox.Addr) &&
                            analyzedIcInfo[icBox.Addr].Parent != null &&
                            MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[icBox.Addr].AttributeCode != (int)AttributeCodes.MT_SV_BS211AAANOTHERINFO)
                        {
                            bool connect = false;
                            if (MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[icBox.Addr].AttributeCode == (int)AttributeCodes.MT_SV_BS211AAADICONN)
                            {
                                foreach (Units connectUnit in MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[icBox.Addr].ConnectInfo.UnitList)
                                {
                                    if (topOcBox.Addr == connectUnit.Address && (int)topOcBox.Attr == connectUnit.AttributeCode)
                                    {
                                        connect = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                connect = true;
                            }

                            if (connect)
                            {
                                ocDrawLineInfo.AddLineInfo(icBox.GetConnectionPointTop(), topOcBox.GetConnectionPointBottom(), -(V_CONNECT_VERT_DIST + trLineHeight), LineInfo.LineType.Bold, lineId);
                            }
                        }
                    }
                }

                // Interlock先のICの%提示通番 → Interlock元ICのボックス（X順）
                Dictionary<int, List<UnitBoxDrawInfo>> rfIcConInfo = new Dictionary<int, List<UnitBoxDrawInfo>>();

                // Builds, for each interlock target address, the boxes of the ICs that point to
                // it, sorted by X and without duplicates; these lists set how far connection
                // points are staggered.
                foreach (SystemDiagramSeries.IcLine icInfo in series.IcLineUnits)
                {
                    if (!icDrawInfo.ContainsKey(icInfo.Unit.Address))
                    {
                        continue;
                    }
                    if (icInfo.Interlock == null)
                    {
                        continue;
                    }
                    if (icInfo.Interlock.Count <= 0)
                    {
                        continue;
                    }

                    foreach (Units interUnit in icInfo.Interlock)
                    {
                        if (interUnit == null)
                        {
                            continue;
                        }

                        if (!rfIcConInfo.ContainsKey(interUnit.Address))
                        {
                            rfIcConInfo[interUnit.Address] = new List<UnitBoxDrawInfo>();
                        }

                        if (!rfIcConInfo[interUnit.Address].Contains(icDrawInfo[icInfo.Unit.Address]))
                        {
                            rfIcConInfo[interUnit.Address].Add(icDrawInfo[icInfo.Unit.Address]);
                            rfIcConInfo[interUnit.Address].Sort(delegate(UnitBoxDrawInfo a, UnitBoxDrawInfo b)
                            {
                                return a.DrawPt.X - b.DrawPt.X;
                            });
                        }
                    }
                }

                // IC間（Interlock）の線
                maxDistFromIcBox = 0;

                // For each IC with interlocks, one double line is added per target that has a box.
                // The start is the IC's bottom middle, moved right 5 pixels plus 5 more for each
                // IC left of it that points to it, so lines meeting one box do not overlap.
                foreach (var icInfoDraw in icDrawInfo.Values)
                {
                    if (!analyzedIcInfo.ContainsKey(icInfoDraw.Addr))
                    {
                        continue;
                    }
                    if (analyzedIcInfo[icInfoDraw.Addr].Interlock == null)
                    {
                        continue;
                    }

                    int moveX = 0;

                    // 線が重ならないよう接続点をずらす
                    if (rfIcConInfo.ContainsKey(icInfoDraw.Addr))
                    {
                        if (rfIcConInfo[icInfoDraw.Addr] != null)
                        {
                            while (rfIcConInfo[icInfoDraw.Addr].Count > moveX &&
                                rfIcConInfo[icInfoDraw.Addr][moveX].DrawPt.X < icInfoDraw.DrawPt.X)
                            {
                                ++moveX;
                            }
                        }
                    }

                    Point icLineInfo = icInfoDraw.GetConnectionPointBottom();
                    // Example: with two ICs to the left that interlock to this one, the start sits
                    // at bottom middle + 5 + 10.
                    icLineInfo = new Point(icLineInfo.X + H_CONNECT_VERT_DIST_MIN + moveX * H_CONNECT_VERT_DIST_MIN, icLineInfo.Y);

                    int icLineId = icDrawLineInfo.GetNewID();
                    // One run depth serves all lines from this IC, and it only grows while the
                    // targets are processed.
                    int verticalLength = V_CONNECT_VERT_DIST;

                    List<Point> drawTargetIcDown = new List<Point>();

                    for (int i = 0; i < analyzedIcInfo[icInfoDraw.Addr].Interlock.Count; i++)
                    {
                        int addr = analyzedIcInfo[icInfoDraw.Addr].Interlock[i].Address;
                        if (!icDrawInfo.ContainsKey(addr))
                        {
                            continue;
                        }

                        int moveSub = 0;
                        if (rfIcConInfo.ContainsKey(addr))
                        {
                            if (rfIcConInfo[addr] != null)
                            {
                                // The target point moves 5 pixels per IC pointing at the target
                                // that lies left of this source, plus one more step when the
                                // target has interlocks of its own and lies left of the source.
                                while (rfIcConInfo[addr].Count > moveSub && rfIcConInfo[addr][moveSub].DrawPt.X < icInfoDraw.DrawPt.X)
                                {
                                    ++moveSub;
                                }
                            }
                        }
                        if (analyzedIcInfo.ContainsKey(addr) &&
                            analyzedIcInfo[addr].Interlock != null &&
                            analyzedIcInfo[addr].Interlock.Count > 0 &&
                            icDrawInfo.ContainsKey(addr) &&
                            icDrawInfo[addr].DrawPt.X < icInfoDraw.DrawPt.X)
                        {
                            ++moveSub;
                        }

                        Point pt = icDrawInfo[addr].GetConnectionPointBottom();
                        pt = new Point(pt.X + H_CONNECT_VERT_DIST_MIN + moveSub * H_CONNECT_VERT_DIST_MIN, pt.Y);

                        // 他の線と交差しない高さまで下げる
                        while (icDrawLineInfo.CheckCrossLines(icLineInfo, pt, verticalLength, icLineId))
                        {
                            // The run is lowered 5 pixels at a time until it overlaps no run of
                            // another interlock group; this IC's lines are not added yet, so they
                            // never block each other.
                            verticalLength += H_CONNECT_VERT_DIST_MIN;
                        }

                        drawTargetIcDown.Add(pt);
                    }
                    // All lines of this IC are added with the final depth, so they share one run
                    // and their forks get dots.
                    foreach (Point endPoint in drawTargetIcDown)
                    {
                        icDrawLineInfo.AddLineInfo(icLineInfo, endPoint, verticalLength, LineInfo.LineType.Double, icLineId);
                    }

                    // Tracks the deepest interlock run so that IC-to-RC runs can start below it.
                    if (maxDistFromIcBox < verticalLength)
                    {
                        maxDistFromIcBox = verticalLength;
                    }
                }

                // IC → RCの線
                maxDistIcToRc = 0;
                // Lays out the IC-to-RC lines against the current RC positions into
                // icRcLineDrawInfo; it runs twice, before and after the RC row is moved.
                Action<object> drawRcLines = dummy =>
                {
                    // ICごとに最初に割り当てた線ID
                    Dictionary<int, int> usedIcSubtractMap = new Dictionary<int, int>();

                    foreach (var rcBox in rcDrawInfo.Values)
                    {
                        // A new ID per RC is taken before the checks, so an RC that is skipped
                        // still uses one up.
                        int rcLineId = icRcLineDrawInfo.GetNewID();
                        if (!rcToIcConnection.ContainsKey(rcBox.Addr))
                        {
                            continue;
                        }
                        if (rcToIcConnection[rcBox.Addr] == null)
                        {
                            continue;
                        }

                        for (int i = 0; i < rcToIcConnection[rcBox.Addr].Count; i++)
                        {
                            int icAddr = rcToIcConnection[rcBox.Addr][i];
                            if (!icDrawInfo.ContainsKey(icAddr))
                            {
                                continue;
                            }

                            // 同じICから出る線は同じIDとする
                            if (usedIcSubtractMap.ContainsKey(icAddr))
                            {
                                // An IC that already fed a line reuses that line's ID, so all
                                // lines from one IC form one group. The reused value stays in
                                // rcLineId for the remaining ICs of this RC, which then join the
                                // same group.
                                rcLineId = usedIcSubtractMap[icAddr];
                            }
                            else
                            {
                                usedIcSubtractMap[icAddr] = rcLineId;
                            }

                            // Runs start 12 pixels below the deepest interlock run and drop 5
                            // pixels at a time until they clear other groups.
                            int lineDist = V_CONNECT_VERT_DIST + maxDistFromIcBox;
                            while (icRcLineDrawInfo.CheckCrossLines(icDrawInfo[icAddr].GetConnectionPointBottom(), rcBox.GetConnectionPointTop(), lineDist, rcLineId))
                            {
                                lineDist += H_CONNECT_VERT_DIST_MIN;
                            }

                            icRcLineDrawInfo.AddLineInfo(
                                icDrawInfo[icAddr].GetConnectionPointBottom(),
                                rcBox.GetConnectionPointTop(),
                                lineDist,
                                LineInfo.LineType.Normal,
                                rcLineId);

                            if (maxDistIcToRc < lineDist) { maxDistIcToRc = lineDist; }
                        }
                    }
                };
                // First pass, used only to find maxDistIcToRc.
                drawRcLines(null);

                // 線の長さに合わせてRCの位置を下げ、線を引き直す
                drawPointRcY = maxDistIcToRc + V_CONNECT_VERT_DIST + drawPointIcY + UNIT_BOX_SIZE.Height;
                // The RC row moves to 12 pixels below the deepest IC-to-RC run: with the IC row at
                // 150 and a deepest run of 22, RC tops end at 150 + 40 + 22 + 12 = 224. DrawPt is
                // a public field on a class, so the change reaches the boxes stored in rcDrawInfo.
                foreach (var rcBox in rcDrawInfo.Values)
                {
                    rcBox.DrawPt.Y = drawPointRcY;
                }

                // A fresh set drops the first-pass lines, whose ends used the old RC Y. Only Y
                // changed, and run depths are measured from the IC bottom, so the second pass
                // reaches the same depths.
                icRcLineDrawInfo = new LineDrawInfo();
                drawRcLines(null);

                // 線の描画
                ocDrawLineInfo.DrawLines(g);
                // Lines are painted before boxes so the white box fills cover line ends. Double
                // interlock lines come last, so their white center pass clears the lines they
                // cross.
                bcDrawLineInfo.DrawLines(g);
                icRcLineDrawInfo.DrawLines(g);
                icDrawLineInfo.DrawLines(g);

                // ボックス描画
                List<UnitBoxDrawInfo> tmpUnitDrawInfo = new List<UnitBoxDrawInfo>();
                tmpUnitDrawInfo.AddRange(ocDrawInfo.Values);
                tmpUnitDrawInfo.AddRange(bcDrawInfo.Values);
                tmpUnitDrawInfo.AddRange(icDrawInfo.Values);
                tmpUnitDrawInfo.AddRange(rcDrawInfo.Values);
                // Boxes are painted in OC, BC, IC, RC order.
                foreach (UnitBoxDrawInfo drawInfo in tmpUnitDrawInfo)
                {
                    drawInfo.Draw(g, selectingAddress);
                }

                //シリーズの描画矩形算出
                ret = default(Rectangle);
                // The rectangle starts at seriesDrawPoint and reaches the farthest box edge, or
                // lower if a line run extends below the last box.
                ret.Location = seriesDrawPoint;

                Point maxDrawPoint = new Point(0, 0);
                foreach (UnitBoxDrawInfo drawInfo in tmpUnitDrawInfo)
                {
                    if (maxDrawPoint.X < drawInfo.DrawPt.X + drawInfo.GetBoxWidth())
                    {
                        maxDrawPoint.X = drawInfo.DrawPt.X + drawInfo.GetBoxWidth();
                    }
                    if (maxDrawPoint.Y < drawInfo.DrawPt.Y + drawInfo.GetBoxHeight())
                    {
                        maxDrawPoint.Y = drawInfo.DrawPt.Y + drawInfo.GetBoxHeight();
                    }
                }

                // 線がボックスより下に伸びている場合
                if (maxDrawPoint.Y < drawPointIcY + UNIT_BOX_SIZE.Height + Math.Max(maxDistIcToRc, maxDistFromIcBox))
                {
                    // Example: with the IC row at 150 and a deepest run of 30, the rectangle
                    // reaches at least 150 + 40 + 30 = 220.
                    maxDrawPoint.Y = drawPointIcY + UNIT_BOX_SIZE.Height + Math.Max(maxDistIcToRc, maxDistFromIcBox);
                }

                ret.Width = maxDrawPoint.X - seriesDrawPoint.X;
                ret.Height = maxDrawPoint.Y - seriesDrawPoint.Y;
                // The caller gets every box of the series, which the TR drawing scans for IC
                // connections.
                seriesUnitDrawInfo = tmpUnitDrawInfo;
            } // series null || DrawStatus != Normal
            else
            {
                // Non-drawable series: a status message in single-series mode, nothing in
                // multi-series mode.
                if (!isMultiSeries)
                {
                    Rectangle tmpRet;

                    string tmpDispMessage = "";

                    // A null series and an unretrieved one show the same message.
                    if (series == null)
                    {
                        tmpDispMessage = Resources.ConnectInfoImageDrawer_002;
                    }
                    else if (series.DrawStatus == SystemDiagramDrawStatus.Unretrieval)
                    {
                        tmpDispMessage = Resources.ConnectInfoImageDrawer_002;
                    }
                    else if (series.DrawStatus == SystemDiagramDrawStatus.Uncorrespondence)
                    {
                        tmpDispMessage = Resources.ConnectInfoImageDrawer_001;
                        // Invalid IC addresses are appended the same way as in GetDrawFieldSize.
                        if (series.NGICUnitAdrList.Length > 0)
                        {
                            string adrStr = "";
                            for (int i = 0; i < series.NGICUnitAdrList.Length; i++)
                            {
                                if (i == 0)
                                {
                                    adrStr = series.NGICUnitAdrList[i].ToString(afc.uke());
                                }
                                else
                                {
                                    adrStr = adrStr + afc.uif() + series.NGICUnitAdrList[i].ToString(afc.uke());
                                }
                            }

                            tmpDispMessage += string.Format(afc.vtg(), Environment.NewLine, Resources.ConnectInfoImageDrawer_001_InvalAdr, adrStr);
                        }
                    }

                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Near;

                    Font drawFont = new Font(UNIT_BOX_NAME_FONT, UNIT_BOX_NAME_FONT_SIZE * this.mFontBaseRatio);
                    SizeF drawMessageSizeTmp = g.MeasureString(tmpDispMessage, drawFont);
                    Size drawMessageSize = new Size((int)drawMessageSizeTmp.Width, (int)drawMessageSizeTmp.Height);

                    // The rectangle adds 16 by 8 pixels to the measured text. The text is drawn at
                    // the bitmap origin, and only the returned rectangle is moved to
                    // seriesDrawPoint afterwards.
                    tmpRet = new Rectangle(new Point(0, 0),
                                            new Size(drawMessageSize.Width + 16, drawMessageSize.Height + 8));

                    g.DrawString(tmpDispMessage, drawFont, Brushes.Black, tmpRet, sf);
                    tmpRet.Location = seriesDrawPoint;
                    ret = tmpRet;
                }
                else
                {
                    // An empty rectangle equals default(Rectangle), which tells Draw not to move
                    // the next series down.
                    ret = new Rectangle(0, 0, 0, 0);
                }

                // No boxes, so the TR loop skips this series.
                seriesUnitDrawInfo = null;
            }

            return ret;
        }

        /// <summary>
        /// Returns the box with the smallest DrawPt.X; on ties the first one enumerated wins, and
        /// an empty dictionary gives null.
        /// </summary>
        private UnitBoxDrawInfo GetMostLeftUnitBox(Dictionary<int, UnitBoxDrawInfo> components)
        {
            int? ret1 = null;
            UnitBoxDrawInfo ret2 = null;
            foreach (UnitBoxDrawInfo u in components.Values)
            {
                if (ret1.HasValue && ret1 <= u.DrawPt.X)
                {
                    continue;
                }
                ret1 = u.DrawPt.X;
                ret2 = u;
            }
            return ret2;
        }
    }
}
