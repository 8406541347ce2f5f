/*
 * Runs each batch-acquisition item for a unit and writes its output under a per-item subfolder of
 * args.OutputDirBase. Each method builds that subfolder path, creates it with
 * Directory.CreateDirectory, and passes the work to a library downloader, returning that
 * downloader's eResult. The per-unit methods share the DlMethods signature, so a caller can pick
 * them by item and run them unit by unit. OutputSystemInfo instead takes only the arguments and
 * covers every target address in one call. The library, function behavior and application info are
 * fixed at construction and shared by every call.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.UnitSetting;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TransControl;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Download
{
    class Downloader
    {
        /// <summary>
        /// メインテナンスツールネットライブラリ
        /// </summary>
        private MainteToolNetLibrary _mtLib;

        /// <summary>
        /// Function機能仕様
        /// </summary>
        private FunctionBehavior _funcBehavior;

        /// <summary>
        /// Supplies the version, OS and operating-mode values copied into the system-info
        /// parameters.
        /// </summary>
        private MainProcess.ApplicationInfo _appInfo;

        /// <summary>
        /// Every public per-unit method (pre-error, error history, compressor, unit function, DIP
        /// switch) matches this shape.
        /// </summary>
        public delegate eResult DlMethods(DownloadArgs args, UnitAttribute unitAttr);

        public Downloader(MainteToolNetLibrary mtLib, FunctionBehavior funcBehavior
                , MainProcess.ApplicationInfo appInfo
            )
        {
            this._mtLib = mtLib;
            this._funcBehavior = funcBehavior;

            this._appInfo = appInfo;
        }

        public eResult OutputSystemInfo(DownloadArgs args)
        {
            var dir = Path.Combine(args.OutputDirBase,
                Resources.BatchAcquisition_DownLoadFolder_SystemInfo);
            // CreateDirectory does nothing if the folder exists, so repeated calls for many units
            // reuse one folder.
            Directory.CreateDirectory(dir);

            // Passes all target addresses to a single downloader call rather than looping per unit
            // here.
            return new SystemInfoDownloader(this._mtLib)
                .Save(dir, args.StartDateTime, args.TargetAddresses,
                    new DownloadSysInfoParams(
                        _appInfo.AppVersion,
                        _appInfo.AppDispVersion,
                        _appInfo.OSVersion,
                        _appInfo.AppOperateMode));
        }

        public eResult DownloadPreErrorData(DownloadArgs args,
            UnitAttribute unitAttr)
        {
            // NA stays as the result when the unit cannot do pre-error monitoring; in that case no
            // folder is created.
            eResult result = eResult.NA;

            if (unitAttr.IUnitEnables.CanPreErrorMonitor())
            {
                var dir = Path.Combine(args.OutputDirBase,
                    Resources.BatchAcquisition_DownLoadFolder_PreErrorData);
                Directory.CreateDirectory(dir);

                result = new PreErrorDataDownloader(this._mtLib, _funcBehavior.IFunctionDriveMonitor.GetOperationalMode(), true)
                    .Download(dir, args.StartDateTime, unitAttr);
            }

            return result;
        }

        public eResult DownloadErrorReportHistory(DownloadArgs args,
            UnitAttribute unitAttr)
        {
            eResult result = eResult.NA;

            // The same pattern applies here: the folder and download happen only when the unit
            // supports error history, and otherwise NA is returned.
            if (unitAttr.IUnitEnables.CanErrorHistory())
            {
                var dir = Path.Combine(args.OutputDirBase,
                    Resources.BatchAcquisition_DownLoadFolder_ErrorReportHistory);
                Directory.CreateDirectory(dir);

                result = new ErrorHistoryDownloader(this._mtLib)
                    .Download(dir, args.StartDateTime, unitAttr);
            }

            return result;
        }


        public eResult DownloadCompressorData(DownloadArgs args,
            UnitAttribute unitAttr)
        {
            eResult result = eResult.NA;

            // The downloader is built before the check because IsTargetUnit is called on the
            // instance, and the same instance then performs the download.
            var d = new CompDataDownloader(this._mtLib);
            if (d.IsTargetUnit(unitAttr))
            {
                var dir = Path.Combine(args.OutputDirBase,
                    Resources.BatchAcquisition_DownLoadFolder_CompressorData);
                Directory.CreateDirectory(dir);

                result = d.Download(dir, args.StartDateTime, unitAttr);
            }

            return result;
        }

        public eResult DownloadUnitFunctionSetting(DownloadArgs args,
            UnitAttribute unitAttr)
        {
            // The folder is created before the target is known, so it exists even when the result
            // ends up NA.
            var dir = Path.Combine(args.OutputDirBase,
                Resources.BatchAcquisition_DownLoadFolder_UnitFunctionSetting);
            Directory.CreateDirectory(dir);

            eResult result = eResult.NA;

            var tgt = OptionalConfigurationForm.GetTargetFunctionForDownload(unitAttr);
            switch (tgt)
            {
                case (OptionalConfigurationForm.eTarget.OC):

                    // 通常版ライセンスがアクティベートされている場合
                    if (FunctionActivationManager.IsNormalEditionActivate)
                    {
                        // If the normal edition is not active, this is skipped and NA is returned
                        // with an empty folder left behind.
                        result = GetOptionalConfigurationFunction(args, unitAttr, dir);
                    }
                    break;

                case (OptionalConfigurationForm.eTarget.Freezer):
                    result = GetFreezerFunction(args, unitAttr, dir);
                    break;

                case (OptionalConfigurationForm.eTarget.HWHP):
                    result = GetHpwhFunction(args, unitAttr, dir);
                    break;

                // Any other target kind writes nothing and returns NA.
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 【メインテナンスデータ収集】標準項目の「ユニット機能設定情報（通常版OC）」のデータを出力する
        /// </summary>
        private eResult GetOptionalConfigurationFunction(DownloadArgs args, UnitAttribute unitAttr, string dir)
        {
            // The release level is read from SettingStep25Form at the moment of the call, not at
            // construction.
            return new UnitFunctionDownloader_OC(_mtLib, SettingStep25Form.getNowFuncReleaseLevel())
                    .Download(dir, args.StartDateTime, unitAttr);
        }

        /// <summary>
        /// 【メインテナンスデータ収集】標準項目の「ユニット機能設定情報（フリーザー）」のデータを出力する
        /// </summary>
        private eResult GetFreezerFunction(DownloadArgs args, UnitAttribute unitAttr, string dir)
        {
            return new UnitFunctionDownloader_Freezer(_mtLib)
                    .Download(dir, args.StartDateTime, unitAttr);
        }

        /// <summary>
        /// 【メインテナンスデータ収集】標準項目の「ユニット機能設定情報（HWHP）」のデータを出力する
        /// </summary>
        private eResult GetHpwhFunction(DownloadArgs args, UnitAttribute unitAttr, string dir)
        {
            return new UnitFunctionDownloader_HWHP(_mtLib)
                    .Download(dir, args.StartDateTime, unitAttr);
        }

        public eResult DownloadDipSwSetting(DownloadArgs args, UnitAttribute unitAttr)
        {
            var result = eResult.NA;

            var d = new DipSWDownloader(_mtLib);
            MonitorDipSwitchModel dipSwitch;
            // Reads the switch states first, and the folder and files are made only on OK. Any
            // other result from Monitor is returned as is, and no folder is created.
            result = d.Monitor(unitAttr, out dipSwitch);

            if (result == eResult.OK)
            {
                var dir = Path.Combine(args.OutputDirBase,
                    Resources.BatchAcquisition_DownLoadFolder_DipSW);
                Directory.CreateDirectory(dir);

                // The CSV file name is built from the unit and the start time.
                string sPath = Path.Combine(dir, DipSWDownloader.MakeDefaultCsvName(unitAttr, args.StartDateTime));

                // This Save result is what the method returns. The JPEG below is written whatever
                // Save returns, and its outcome does not change result.
                result = d.Save(sPath, unitAttr, dipSwitch,
                    MonitorDipSwitchForm.GetDoasDipSwModel(dipSwitch));

                //CSVファイルと同じフォルダにJpegファイルを保存
                var _filenameJpeg = System.Text.RegularExpressions.Regex.Replace(sPath, ".csv", ".jpg");
                // For a CSV path "unit.csv" the image goes to "unit.jpg" in the same folder. The
                // using block disposes the image after it is saved.
                using (var image = MonitorDipSwitchForm.GetImage(dipSwitch,unitAttr))
                {
                    //Jpegで保存する。
                    image.Save(_filenameJpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            // Returns the Monitor result when monitoring failed, otherwise the CSV Save result.
            return result;
        }
    }
}
