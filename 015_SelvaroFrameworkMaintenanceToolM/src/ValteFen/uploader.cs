/*
 * Drives the upload tool's session loop: log in, pick a property, run the upload dialog, then
 * return to property selection until the user cancels login or an ExitException ends it. The
 * library's login-required callback is routed onto the current form's UI thread, so a new login
 * can happen mid-session and update the stored user and token.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen;
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class Uploader
    {
        ValteFenLibrary mfLib;

        private string UserId;
        private string UserToken;

        private Form currentForm;

        enum eProc
        {
            none,
            login,
            selectProperty,
        }

        private MainProcess.ExitSelection exitCode = MainProcess.ExitSelection.SelectMode;
        public Uploader(MtNetLibrary.MainteToolNetLibrary lib)
        {
            mfLib = new ValteFenLibrary(lib);

            mfLib.OnLoginRequired += MfLib_OnLoginRequired;
        }

        private bool MfLib_OnLoginRequired()
        {
            // currentForm is set by the property and upload dialogs; Invoke runs the login on that
            // form's thread and blocks the caller until it returns.
            return (bool)currentForm.Invoke(new Func<bool>(loginDlg));
        }

        private bool loginDlg()
        {
            return login.Start(mfLib, this.currentForm, ref UserId, out UserToken, false) == login.eResult.OK;
        }

        internal MainProcess.ExitSelection GetExitCode()
        {
            return exitCode;
        }

        public void Run()
        {
            var currentStep = eProc.none;
            IEnumerable<PropertyInfo> property = null;
            SystemInfo info = null;

            var preference = new ValteFen.SettingManager();
            var cs = preference.LoadConnectionSetting();
            if (!string.IsNullOrEmpty(cs))
            {
                // The saved setting holds protocol and host joined by the splitter; element 0
                // becomes Protocol and element 1 becomes Host.
                var css = cs.Split(new[] { ValteFen.SettingManager.ConnectionSettingSplitter }, StringSplitOptions.None);
                mfLib.Protocol = css[0];
                mfLib.Host = css[1];
            }


            while (true)
            {
                try
                {
                    if (currentStep <= eProc.login)
                    {
                        UserId = null;
                        UserToken = null;
                        property = null;
                        info = null;

                        if (login.Start(mfLib, null, ref UserId, out UserToken, isFirstLogin: true) == login.eResult.Cancel)
                            break;
                    }

                    // 物件ダウンロード
                    if (currentStep <= eProc.selectProperty)
                    {
                        // Set to login before showing the selection so that cancelling there leads
                        // to a fresh login on the next pass.
                        currentStep = eProc.login;

                        if (selectProperty.Show(this.mfLib, ref this.currentForm, UserToken, ref property, ref info) == selectProperty.eResult.Cancel)
                            continue;
                    }
                    // After an upload, the next pass skips login and reopens property selection,
                    // because upload.Start returns only after its dialog closes.
                    currentStep = eProc.selectProperty;

                    upload.Start(mfLib, ref this.currentForm, UserToken, info);
                }
                catch (ExitException e)
                {
                    // Exit status ends with OK; any other status returns to mode selection, the
                    // same as cancelling the first login.
                    if (e.Status == ExitException.eStatus.Exit)
                        exitCode = MainProcess.ExitSelection.OK;
                    else
                        exitCode = MainProcess.ExitSelection.SelectMode;

                    break;
                }
            }
        }
    }
}
