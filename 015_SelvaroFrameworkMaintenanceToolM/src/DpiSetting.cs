/*
 * Scales WinForms fonts, C1FlexGrid cell fonts and C1TopicBar caption and link fonts by a ratio of
 * 96 divided by the current vertical DPI. It also reads and writes a per-executable entry under
 * the current user's AppCompatFlags\Layers registry key. GetFontRatio is the shared core: on
 * Windows 8.1 or later it asks for the effective DPI of the monitor nearest the form, and on older
 * systems it reads the desktop device context. ResetFontSize walks the control tree that
 * GetAllControls builds, and the FlexGrid and TopicBar helpers apply the same ratio to each style.
 */
using System;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using System.Drawing;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    internal static class DpiSetting
    {
        // 縦横のDPI取得用情報
        private const int LOGPIXELSX = 88;
        /// <summary>
        /// Only the vertical value feeds the ratio, because GetFontRatio divides heights; the
        /// horizontal DPI is read but discarded.
        /// </summary>
        private const int LOGPIXELSY = 90;
        /// <summary>
        /// Passed to MonitorFromWindow so that a window spanning several monitors, or lying
        /// off-screen, still resolves to the nearest monitor instead of none.
        /// </summary>
        private const uint MONITOR_DEFAULT_TO_NEAREST = 2U;

        // Windows8.1のバージョン
        private const int WINDOWS81_MAJOR_VERSION = 6;
        private const int WINDOWS81_MINOR_VERSION = 3;

        // DPI Scaling レジストリ情報
        private const string SUBKEY_APPCOMPATFLAGS_LAYERS = @"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers";
        /// <summary>
        /// Stored as the data of a value whose name is the executable's full path;
        /// GetDpiScalingFromRegistory compares it case-insensitively.
        /// </summary>
        private const string VALUE_DATA_GDIDPISCALING_DPIUNAWARE = "~ GDIDPISCALING DPIUNAWARE";

        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        #region WinAPI宣言
        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

        /// <summary>
        /// With PreserveSig = false, a failing HRESULT is raised as an exception rather than
        /// returned, so GetFontRatio propagates the error instead of falling back to 96.
        /// </summary>
        [DllImport("SHCore.dll", PreserveSig = false, CharSet = CharSet.Unicode)]
        public static extern void GetDpiForMonitor(IntPtr hmonitor, MonitorDpiType dpiType, ref uint dpiX, ref uint dpiY);

        public enum MonitorDpiType
        {
            MDT_Effective_DPI = 0,
            MDT_Angular_DPI = 1,
            MDT_Raw_DPI = 2,
            /// <summary>
            /// Alias of the effective DPI, which is what GetFontRatio requests.
            /// </summary>
            MDT_Default = MDT_Effective_DPI
        }
        #endregion WinAPI宣言

        #region DPI Scaling
        /// <summary>
        /// Enable means the compatibility value for this executable is present in the registry;
        /// Disable means it is absent.
        /// </summary>
        public enum DpiScaling
        {
            Disable,
            Enable
        }
        #endregion DPI Scaling

        /// <summary>
        /// フォントサイズ再設定
        /// </summary>
        public static void ResetFontSize(Form targetForm)
        {
            // A null target makes the overload scale every descendant of the form.
            ResetFontSize(targetForm, null);
        }

        /// <summary>
        /// フォントサイズ再設定
        /// </summary>
        public static void ResetFontSize(Form targetForm, Control targetControl)
        {
            // フォントスケール係数
            float fontScale = GetFontRatio(targetForm);

            // すべてのコントロールのフォントを更新
            Control[] targetControls = (targetControl != null) ? GetAllControls(targetControl) : GetAllControls(targetForm);

            // Layout is suspended on the form even when only a subtree is rescaled, so the whole
            // form relays out once in the finally block.
            targetForm.SuspendLayout();
            try
            {
                // GetAllControls lists each parent before its children, so walking backwards gives
                // every child an explicit font from its own current size before its parent's font
                // changes and could flow down to a child that inherits it.
                for (int i = targetControls.Length - 1; i >= 0; i--)
                {
                    Control ctrl = targetControls[i];
                    // Each call multiplies the current size, so calling twice compounds the
                    // change: a 9pt font at 120 DPI becomes 9 × 0.8 = 7.2pt, then 5.76pt. The
                    // form's own font is not touched, because GetAllControls excludes its starting
                    // control.
                    ctrl.Font = new Font(ctrl.Font.FontFamily, ctrl.Font.Size * fontScale, ctrl.Font.Style);
                }
            }
            finally
            {
                targetForm.ResumeLayout(true);
            }
        }

        public static float GetFontRatio(Form targetForm)
        {
            // カレントOS情報
            System.OperatingSystem os = Environment.OSVersion;

            // フォントスケール係数
            float fontScale;
            SizeF baseScreen = new SizeF(96, 96); //一般解像度でのドット密度
            SizeF currentScreen;

            // Windows 6.3 (8.1) and later use the per-monitor API; older versions fall back to the
            // system DPI of the desktop device context.
            if ((os.Version.Major == 6 && os.Version.Minor >= 3) || os.Version.Major > 6)
            {//Windows8.1以降
                uint dpiX;
                uint dpiY;

                // Starting values only; if GetDpiForMonitor fails it throws, so these are never
                // used as a fallback.
                dpiX = 96;
                dpiY = 96;

                // Reading targetForm.Handle creates the window handle if it does not exist yet, so
                // this branch can force handle creation.
                GetDpiForMonitor(MonitorFromWindow(targetForm.Handle, MONITOR_DEFAULT_TO_NEAREST), MonitorDpiType.MDT_Effective_DPI, ref dpiX, ref dpiY);
                currentScreen = new SizeF(dpiX, dpiY);
            }
            else
            {
                int currentXDpi;
                int currentYDpi;

                //PCのローカルのドット密度を取得
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    // The HDC from GetHdc must be released with ReleaseHdc before the Graphics
                    // object is disposed, which is why both calls sit inside the using block.
                    IntPtr desktop = g.GetHdc();
                    currentXDpi = GetDeviceCaps(desktop, LOGPIXELSX);
                    currentYDpi = GetDeviceCaps(desktop, LOGPIXELSY);
                    g.ReleaseHdc();
                }
                currentScreen = new SizeF(currentXDpi, currentYDpi);
            }

            // Only the Y DPI is used. At 144 DPI the ratio is 96 / 144 ≈ 0.667, at 96 DPI it is 1,
            // so fonts shrink as the scaling setting rises.
            fontScale = baseScreen.Height / currentScreen.Height; // Yを基準に係数取得

            return fontScale;
        }

        /// <summary>
        /// FlexGridのスタイル設定
        /// </summary>
        public static C1FlexGrid GetFlexGridStyle(Form targetForm, C1FlexGrid flexGrid)
        {
            const float defaultFontSize = 9f;

            // Uses a 9pt base, so each cell ends up at 9 × ratio regardless of its previous size.
            return GetFlexGridStyle(targetForm, flexGrid, defaultFontSize);
        }

        public static C1FlexGrid GetFlexGridStyle(Form targetForm, C1FlexGrid flexGrid, float fontSize)
        {
            flexGrid.SuspendLayout();
            try
            {
                // Visits every cell, fixed rows and columns included, in row-major order.
                for (int rowIdx = 0; rowIdx < flexGrid.Rows.Count; rowIdx++)
                {
                    for (int colIdx = 0; colIdx < flexGrid.Cols.Count; colIdx++)
                    {
                        CellStyle cs = flexGrid.GetCellStyleDisplay(rowIdx, colIdx);
                        // GetFontRatio is queried once per cell. The two-argument Font constructor
                        // drops the previous style, so bold or italic cells become regular. At 120
                        // DPI with the 9pt default, each cell becomes 7.2pt.
                        cs.Font = new Font(cs.Font.FontFamily, fontSize * GetFontRatio(targetForm));
                        flexGrid.SetCellStyle(rowIdx, colIdx, cs);
                    }
                }
            }
            finally
            {
                flexGrid.ResumeLayout(true);
            }

            return flexGrid;
        }

        public static void SetFlexGridCellStyle(Form targetForm, C1FlexGrid flexGrid, float ratio, int row, int col)
        {
            const float defaultFontSize = 9f;

            flexGrid.SuspendLayout();
            try
            {
                // A row above 0 selects row mode, which rescales every column of that row. Row 0
                // or below selects column mode, which rescales every row of column col and
                // overwrites row as it loops, so row 0 can never be targeted as a single row.
                bool isRowMode = row > 0;
                int loopCount = isRowMode ? flexGrid.Cols.Count : flexGrid.Rows.Count;

                for (int index = 0; index < loopCount; index++)
                {
                    if (isRowMode)
                    {
                        col = index;
                    }
                    else
                    {
                        row = index;
                    }

                    CellStyle cs = flexGrid.GetCellStyleDisplay(row, col);
                    // The size comes from the fixed 9pt base times the caller's ratio, not from
                    // the current size, so repeated calls do not compound; the font style is not
                    // carried over.
                    cs.Font = new Font(cs.Font.FontFamily, defaultFontSize * ratio);
                    flexGrid.SetCellStyle(row, col, cs);
                }
            }
            finally
            {
                flexGrid.ResumeLayout(true);
            }
        }

        /// <summary>
        /// TopicBarのスタイル設定
        /// </summary>
        public static C1TopicBar GetTopicBarStyle(Form targetForm, C1TopicBar topicBar)
        {
            // フォントスケール係数
            float ratio = GetFontRatio(targetForm);

            // MouseOverCaption
            TopicPageCaptionStyle mouseOverCaptionNormalPage = topicBar.PageStyle.NormalPage.MouseOverCaption;
            // Fourteen styles are rescaled here: three caption states and four link states, each
            // for both normal and special pages. Sizes are multiplied in place and styles are
            // kept, so calling this again shrinks the fonts further.
            mouseOverCaptionNormalPage.Font = new Font(mouseOverCaptionNormalPage.Font.FontFamily, mouseOverCaptionNormalPage.Font.Size * ratio, mouseOverCaptionNormalPage.Font.Style);
            // NormalCaption
            TopicPageCaptionStyle normalCaptionNormalPage = topicBar.PageStyle.NormalPage.NormalCaption;
            normalCaptionNormalPage.Font = new Font(normalCaptionNormalPage.Font.FontFamily, normalCaptionNormalPage.Font.Size * ratio, normalCaptionNormalPage.Font.Style);
            // PressedCaption
            TopicPageCaptionStyle pressedCaptionNormalPage = topicBar.PageStyle.NormalPage.PressedCaption;
            pressedCaptionNormalPage.Font = new Font(pressedCaptionNormalPage.Font.FontFamily, pressedCaptionNormalPage.Font.Size * ratio, pressedCaptionNormalPage.Font.Style);

            // MouseOverCaption
            TopicPageCaptionStyle mouseOverCaptionSpecialPage = topicBar.PageStyle.SpecialPage.MouseOverCaption;
            mouseOverCaptionSpecialPage.Font = new Font(mouseOverCaptionSpecialPage.Font.FontFamily, mouseOverCaptionSpecialPage.Font.Size * ratio, mouseOverCaptionSpecialPage.Font.Style);
            // NormalCaption
            TopicPageCaptionStyle normalCaptionSpecialPage = topicBar.PageStyle.SpecialPage.NormalCaption;
            normalCaptionSpecialPage.Font = new Font(normalCaptionSpecialPage.Font.FontFamily, normalCaptionSpecialPage.Font.Size * ratio, normalCaptionSpecialPage.Font.Style);
            // PressedCaption
            TopicPageCaptionStyle pressedCaptionSpecialPage = topicBar.PageStyle.SpecialPage.PressedCaption;
            pressedCaptionSpecialPage.Font = new Font(pressedCaptionSpecialPage.Font.FontFamily, pressedCaptionSpecialPage.Font.Size * ratio, pressedCaptionSpecialPage.Font.Style);

            // DisabledLink
            TopicLinkStyle disabledLinkNormalPage = topicBar.LinkStyle.NormalPage.DisabledLink;
            disabledLinkNormalPage.Font = new Font(disabledLinkNormalPage.Font.FontFamily, disabledLinkNormalPage.Font.Size * ratio, disabledLinkNormalPage.Font.Style);
            // MouseOverLink
            TopicLinkStyle mouseOverLinkNormalPage = topicBar.LinkStyle.NormalPage.MouseOverLink;
            mouseOverLinkNormalPage.Font = new Font(mouseOverLinkNormalPage.Font.FontFamily, mouseOverLinkNormalPage.Font.Size * ratio, mouseOverLinkNormalPage.Font.Style);
            // NormalLink
            TopicLinkStyle normalLinkNormalPage = topicBar.LinkStyle.NormalPage.NormalLink;
            normalLinkNormalPage.Font = new Font(normalLinkNormalPage.Font.FontFamily, normalLinkNormalPage.Font.Size * ratio, normalLinkNormalPage.Font.Style);
            // PressedLink
            TopicLinkStyle pressedLinkNormalPage = topicBar.LinkStyle.NormalPage.PressedLink;
            pressedLinkNormalPage.Font = new Font(pressedLinkNormalPage.Font.FontFamily, pressedLinkNormalPage.Font.Size * ratio, pressedLinkNormalPage.Font.Style);

            // DisabledLink
            TopicLinkStyle disabledLinkSpecialPage = topicBar.LinkStyle.SpecialPage.DisabledLink;
            disabledLinkSpecialPage.Font = new Font(disabledLinkSpecialPage.Font.FontFamily, disabledLinkSpecialPage.Font.Size * ratio, disabledLinkSpecialPage.Font.Style);
            // MouseOverLink
            TopicLinkStyle mouseOverlinkSpecialPage = topicBar.LinkStyle.SpecialPage.MouseOverLink;
            mouseOverlinkSpecialPage.Font = new Font(mouseOverlinkSpecialPage.Font.FontFamily, mouseOverlinkSpecialPage.Font.Size * ratio, mouseOverlinkSpecialPage.Font.Style);
            // NormalLink
            TopicLinkStyle normalLinkSpecialPage = topicBar.LinkStyle.SpecialPage.NormalLink;
            normalLinkSpecialPage.Font = new Font(normalLinkSpecialPage.Font.FontFamily, normalLinkSpecialPage.Font.Size * ratio, normalLinkSpecialPage.Font.Style);
            // PressedLink
            TopicLinkStyle pressedLinkSpecialPage = topicBar.LinkStyle.SpecialPage.PressedLink;
            pressedLinkSpecialPage.Font = new Font(pressedLinkSpecialPage.Font.FontFamily, pressedLinkSpecialPage.Font.Size * ratio, pressedLinkSpecialPage.Font.Style);

            // Returns the same instance it received, after changing it in place.
            return topicBar;
        }

        /// <summary>
        /// ディスプレイ拡大率のレジストリ値を取得
        /// </summary>
        public static DpiScaling GetDpiScalingFromRegistory()
        {
            // ディスプレイ拡大率のレジストリ値を取得
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(SUBKEY_APPCOMPATFLAGS_LAYERS);
            // A missing Layers key means no entry was ever written, which is reported as Disable.
            if (regkey == null)
            {
                return DpiScaling.Disable;
            }
            // A missing value falls back to "", which never matches, so only an exact
            // case-insensitive match of the full string yields Enable.
            if (regkey.GetValue(Application.ExecutablePath, "").ToString().Equals(VALUE_DATA_GDIDPISCALING_DPIUNAWARE, StringComparison.OrdinalIgnoreCase))
            {
                return DpiScaling.Enable;
            }
            else
            {
                return DpiScaling.Disable;
            }
        }

        /// <summary>
        /// ディスプレイ拡大率のレジストリ値を設定
        /// </summary>
        public static void SetDpiScalingToRegistory(DpiScaling scaling)
        {
            // ディスプレイ拡大率のレジストリを取得
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(SUBKEY_APPCOMPATFLAGS_LAYERS);

            // CreateSubKey opens the key for writing, creating it if needed. Enable writes the
            // value; Disable removes it, and the false argument means a value that is already
            // absent raises no error.
            if (scaling == DpiScaling.Enable)
            {
                // 拡大率を100%に設定
                regkey.SetValue(Application.ExecutablePath, VALUE_DATA_GDIDPISCALING_DPIUNAWARE);
            }
            else
            {
                // 拡大率を100%以外に設定
                regkey.DeleteValue(Application.ExecutablePath, false);
            }
        }

        /// <summary>
        /// 指定されたコントロール配下にある
        /// すべてのサブコントロールを取得して返す
        /// </summary>
        /// <param name="parent">起点のコントロール</param>
        private static Control[] GetAllControls(Control parent)
        {
            var list = new List<Control>();

            // Depth-first pre-order: each direct child is added, followed at once by all of its
            // descendants, so ancestors always precede descendants; the starting control itself is
            // never included.
            foreach (Control c in parent.Controls)
            {
                list.Add(c);
                list.AddRange(GetAllControls(c));//子コントロールも取得
            }

            // Returns a copy of the array holding the same control references.
            return list.ToArray().Clone() as Control[];
        }
    }
}
