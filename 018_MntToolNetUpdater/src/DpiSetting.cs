/*
 * Scales WinForms control fonts by a ratio derived from the display DPI, and reads or sets a
 * per-user compatibility-layer registry value for the running executable. GetFontRatio picks the
 * DPI source by OS version: either the effective DPI of the monitor nearest the form or the screen
 * device context. ResetFontSize applies that ratio to each descendant control while layout is
 * suspended. The registry pair keys its value by Application.ExecutablePath under the current
 * user's AppCompatFlags Layers key.
 */
using Microsoft.Win32;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MntToolNetUpdater
{
    /// <summary>
    /// DPI情報操作
    /// </summary>
    internal static class DpiSetting
    {

        /// <summary>
        /// DPI
        /// </summary>
        private const int LOGPIXELSX = 88;

        /// <summary>
        /// DPI
        /// </summary>
        private const int LOGPIXELSY = 90;

        /// <summary>
        /// MonitorFromWindow flags
        /// </summary>
        private const uint MONITOR_DEFAULTTONEAREST = 2;

        #region OS Versions
        /// <summary>
        /// OS Version for Vista
        /// </summary>
        private const int OS_VERSION_VISTA = 6;

        /// <summary>
        /// OS minor version for Win8.1
        /// </summary>
        private const int OS_VERSION_MINOR_8P1 = 3;
        #endregion

        #region win32API

        /// <summary>
        /// GetDeviceCaps
        /// </summary>
        /// <param name="hdc">handle</param>
        /// <param name="nIndex">param1</param>
        /// <returns>result</returns>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// MonitorFromWindow
        /// </summary>
        /// <param name="hwnd">handle</param>
        /// <param name="dwFlags">flags</param>
        /// <returns>result</returns>
        [DllImport("User32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

        /// <summary>
        /// GetDpiForMonitor
        /// </summary>
        /// <param name="hmonitor">handle</param>
        /// <param name="dpiType">type</param>
        /// <param name="dpiX">dpiX</param>
        /// <param name="dpiY">dpiY</param>
        [DllImport("SHCore.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
        public static extern void GetDpiForMonitor(IntPtr hmonitor, MonitorDpiType dpiType, ref uint dpiX, ref uint dpiY);
        #endregion

        #region SystemDPI Info
        /// <summary>
        /// DPIタイプ
        /// </summary>
        public enum MonitorDpiType : int
        {
            /// <summary>
            /// These values are passed straight to GetDpiForMonitor as its dpiType argument;
            /// MDT_Default is an alias of the effective DPI, which is the one GetFontRatio uses.
            /// </summary>
            MDT_Effective_DPI = 0,
            MDT_Angular_DPI = 1,
            MDT_Raw_DPI = 2,
            MDT_Default = MDT_Effective_DPI
        }
        #endregion

        #region ResetFont
        /// <summary>
        /// フォントサイズをWindowsのDPIスケーリングに合わせる
        /// </summary>
        /// <param name="targetForm">Formオブジェクト</param>
        public static void ResetFontSize(Form targetForm)
        {

            ResetFontSize(targetForm, null);

        }

        /// <summary>
        /// フォントサイズをWindowsのDPIスケーリングに合わせる
        /// </summary>
        /// <param name="targetForm">Formオブジェクト</param>
        /// <param name="targetControl">対象となるControlオブジェクト</param>
        public static void ResetFontSize(Form targetForm, Control targetControl)
        {

            // The ratio is taken once, before any font is changed.
            float controlRatio = GetFontRatio(targetForm);

            Control[] ctrList;
            // Only descendants are collected, so the form itself, or targetControl when one is
            // given, keeps its own font; with targetControl only its subtree is touched.
            if (targetControl != null)
            {
                ctrList = getControlList(targetControl);
            }
            else
            {
                ctrList = getControlList(targetForm);
            }

            // 再スケーリングの後フォームが崩れるのを防ぐためレイアウト処理を抑制する
            targetForm.SuspendLayout();

            try
            {
                // 一旦子Controllerを後回しにして変更(親Controllerによる変更をキャンセルするため)
                // フォントサイズの変更を各Control側に依存するので新しいFont型で再初期化して変更を反映
                for (int i = ctrList.Length - 1; i >= 0; i--)
                {
                    // getControlList puts each parent before its children, so walking it backwards
                    // reaches every control after all of its descendants. Each child then already
                    // holds its own Font when its parent changes, and does not pick up the
                    // parent's rescaled font as an inherited one.
                    var ctl = ctrList[i];
                    // A new Font is built from the family, the scaled size and the style; for
                    // example 9pt at ratio 0.75 becomes 6.75pt.
                    ctl.Font = new Font(ctl.Font.FontFamily, ctl.Font.Size * controlRatio, ctl.Font.Style);
                }
            }
            finally
            {
                // レイアウト処理を再開する
                targetForm.ResumeLayout(true);
            }
        }

        /// <summary>
        /// フォントサイズをWindowsのDPIスケーリングに合わせたときの拡大率を取得する
        /// </summary>
        /// <param name="targetForm">対象となるForm</param>
        /// <returns>拡大率</returns>
        public static float GetFontRatio(Form targetForm)
        {
            // 基準とするサイズ
            OperatingSystem OS = Environment.OSVersion;
            // 96 DPI is the 100% baseline. The returned ratio is baseline over actual, so it falls
            // below 1 on scaled displays; for example 144 DPI gives 96/144, about 0.667. Only the
            // vertical DPI enters the result.
            SizeF rateBase = new SizeF(96.0f, 96.0f);
            SizeF drpRate;

            // Windows8.1以上の場合
            if ((OS.Version.Major == OS_VERSION_VISTA && OS.Version.Minor >= OS_VERSION_MINOR_8P1) || OS.Version.Major > OS_VERSION_VISTA)
            {
                // Windows 8.1 is version 6.3, so this branch covers 6.3 and any major version
                // above 6. With PreserveSig false, a failing HRESULT from GetDpiForMonitor is
                // thrown as an exception from this method.
                uint x = 96;
                uint y = 96;
                // MONITOR_DEFAULTTONEAREST makes MonitorFromWindow return the monitor nearest the
                // form even when the form lies off every screen. Reading targetForm.Handle creates
                // the window handle if it does not exist yet.
                DpiSetting.GetDpiForMonitor(DpiSetting.MonitorFromWindow(targetForm.Handle, MONITOR_DEFAULTTONEAREST), DpiSetting.MonitorDpiType.MDT_Effective_DPI, ref x, ref y);

                drpRate = new SizeF(x, y);
            }
            else
            {
                // win8.1以下の場合

                int dpiX;
                int dpiY;
                // Older systems read one system-wide DPI from the screen device context, and the
                // HDC is released before the Graphics object is disposed.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    IntPtr desktop = g.GetHdc();
                    dpiX = GetDeviceCaps(desktop, LOGPIXELSX);
                    dpiY = GetDeviceCaps(desktop, LOGPIXELSY);
                    g.ReleaseHdc();
                }

                drpRate = new SizeF(dpiX, dpiY);
            }
            return rateBase.Height / drpRate.Height;
        }

        /// <summary>
        /// 配下のコントロールもみ付く一覧を取得する
        /// </summary>
        /// <param name="parent">Control親オブジェクト</param>
        /// <returns>Controlコントロールオブジェクト</returns>
        private static Control[] getControlList(Control parent)
        {
            // This is a recursive depth-first walk in which each control is followed at once by
            // its whole subtree; for example a panel holding a button yields the panel, then the
            // button.
            var ctrList = new List<Control>();
            foreach (Control ctl in parent.Controls)
            {
                ctrList.Add(ctl);
                ctrList.AddRange(getControlList(ctl));
            }

            return (Control[])ctrList.ToArray().Clone();
        }
        #endregion

        #region Registry

        /// <summary>
        /// DPIスケーリング
        /// </summary>
        public enum DpiScaling
        {
            /// <summary>
            /// 無効
            /// </summary>
            Disable = 0,
            /// <summary>
            /// 有効
            /// </summary>
            Enable = 1,
        }

        /// <summary>
        /// DpiスケーリングのレジストリKeyへのPath
        /// </summary>
        private const string registoryPathDpiSclaing = @"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers";
        /// <summary>
        /// DpiスケーリングのOn時値
        /// </summary>
        private const string registoryValueDpiSclaingEnable = "~ GDIDPISCALING DPIUNAWARE";

        /// <summary>
        /// DpiスケーリングをRegistoryから取得
        /// </summary>
        /// <returns>DpiScaling</returns>
        public static DpiScaling GetDpiScalingFromRegistory()
        {

            // A missing key, or a missing value read as an empty string, reports Disable. Enable
            // is reported only when the whole value matches the enable string, ignoring case, so a
            // value that holds other layer flags as well counts as Disable.
            RegistryKey keyHiVe = Registry.CurrentUser.OpenSubKey(registoryPathDpiSclaing);

            //RegistryKeyがなかった場合
            if (keyHiVe == null)
            {
                return DpiScaling.Disable;
            }

            // 起動プロセス値の取得.
            if (keyHiVe.GetValue(Application.ExecutablePath, "").ToString().Equals(registoryValueDpiSclaingEnable, StringComparison.OrdinalIgnoreCase) == false)
            {
                return DpiScaling.Disable;
            }

            return DpiScaling.Enable;
        }

        /// <summary>
        ///  DpiスケーリングをRegistoryへ設定
        /// </summary>
        /// <param name="scaling">DpiScaling</param>
        public static void SetDpiScalingToRegistory(DpiScaling scaling)
        {

            // CreateSubKey opens the key, or creates it if it is absent. Disabling deletes the
            // executable's value and does not throw when that value is already missing.
            RegistryKey hkcu = Registry.CurrentUser.CreateSubKey(registoryPathDpiSclaing);

            if (scaling == DpiScaling.Enable)
            {
                // Write the new value.
                hkcu.SetValue(Application.ExecutablePath, registoryValueDpiSclaingEnable);
            }
            else
            {
                // Delete the value.
                hkcu.DeleteValue(Application.ExecutablePath, false);
            }
        }

        #endregion
    }
}
