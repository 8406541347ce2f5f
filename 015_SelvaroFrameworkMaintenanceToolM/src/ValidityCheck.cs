/*
 * Keeps a per-install record file that limits use of the tool to a date range and a count of
 * remaining days, and checks the running program against it. The constructor turns the assembly's
 * file version into a number and loads any existing record through ValeFile. When no file exists
 * or the stored version differs, it recomputes the remaining count from the dates. CheckDate then
 * decides whether startup is allowed, and CreateFile deducts elapsed days and rewrites the record.
 * UpdateFile rewrites an existing record in place. WriteFile and ValeFile share one positional
 * record layout, and IsMatchCreationTime compares the file's real creation time with the recorded
 * one.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.IO;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 有効性検査クラス
    /// </summary>
    public class ValidityCheck
    {
        /// <summary>
        /// バージョン
        /// </summary>
        private double _Version;

        /// <summary>
        /// 有効期間開始
        /// </summary>
        private DateTime _LicenseStartTime;

        /// <summary>
        /// 有効期間終了
        /// </summary>
        private DateTime _LicenseEndTime;

        /// <summary>
        /// ファイルバージョン
        /// </summary>
        private double _FileVersion;

        /// <summary>
        /// 最終起動時間
        /// </summary>
        private DateTime _LastStartupTime;

        /// <summary>
        /// ValeFile fills this from record 3, and the constructor resets it to now on a version
        /// change. CreateFile compares it with the current time to decide how many days to deduct.
        /// </summary>
        public DateTime LastStartupTime
        {
            get { return _LastStartupTime; }
            set { _LastStartupTime = value; }
        }

        /// <summary>
        /// 起動許可回数
        /// </summary>
        private int _LimitCount;

        /// <summary>
        /// 有効性の確認
        /// </summary>
        private bool _IsExistFile;

        /// <summary>
        /// ファイルの作成時間
        /// </summary>
        public DateTime FileCreateTime;

        /// <summary>
        /// 認証モデル用 認証が無い時の起動開始時間
        /// </summary>
        public DateTime NoPasswordStartTime;

        /// <summary>
        /// 認証モデル用 ID
        /// </summary>
        public string ID;

        /// <summary>
        /// 認証モデル用 パスワード
        /// </summary>
        public string Password;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="startDate">開始日付</param>
        /// <param name="endDate">終了日付</param>
        /// <param name="assembly"></param>
        internal ValidityCheck(DateTime startDate, DateTime endDate, System.Reflection.Assembly assembly = null)
        {
            System.Diagnostics.FileVersionInfo version;

            // With no assembly given, the version comes from the assembly that contains this
            // class.
            if (assembly == null)
            {
                version = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            }
            else
            {
                version = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            }

            _FileVersion = (double)(version.FileMajorPart + ((decimal)version.FileMinorPart / 100) + ((decimal)version.FileBuildPart / 1000) + ((decimal)version.FilePrivatePart / 10000));

            _LicenseStartTime = startDate;
            _LicenseEndTime = endDate;

            // ValeFile must run before GetVersion because it fills _Version from the file. With no
            // file, _Version stays 0 and GetVersion returns the whole file version, so this branch
            // also runs on first start unless the version is 0.0.0.0.
            this.ValeFile();

            if (this.GetVersion() != 0)
            {
                _LicenseStartTime = startDate;
                _LicenseEndTime = endDate;

                _LastStartupTime = DateTime.Now;

                TimeSpan dateSubtraction;
                TimeSpan dateSubtraction2;

                // 今日との終了日の差分
                dateSubtraction = endDate - DateTime.Now;
                // 今までの利用可能日数
                dateSubtraction2 = endDate - startDate;

                // TimeSpan.Days truncates toward zero. With the end 20 days 6 hours away and 30
                // days between start and end, the count is min(20, 30) = 20.
                _LimitCount = Math.Abs(dateSubtraction.Days < dateSubtraction2.Days ? dateSubtraction.Days : dateSubtraction2.Days);
            }
        }

        /// <summary>
        /// 初期化 認証モデルの場合は使用不可
        /// </summary>
        public ValidityCheck()
            : this(DateTime.MinValue, DateTime.MaxValue)
        {
        }

        /// <summary>
        /// ファイル更新
        /// 認証モデル用
        /// </summary>
        public void UpdateFile()
        {
            string fileName = MainProcess.FunctionBehavior.IFunctionModeSelect.GetLimitDateFileName();
            string path = this.GetPath() + fileName;
            // Writing into the existing file keeps its creation time, so IsMatchCreationTime still
            // sees the time CreateFile set. Only a missing file goes through CreateFile, which
            // also recalculates the count.
            if (System.IO.File.Exists(path))
            {
                using (FCWriter sw = new FCWriter(path, FileMode.Open, FileAccess.Write))
                {
                    this.WriteFile(sw);
                }
            }
            else
            {
                this.CreateFile();
            }
        }


        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="sw">ライター</param>
        private void WriteFile(FCWriter sw)
        {
            // The records are written in a fixed order that ValeFile reads back by line position.
            // The version is at 0, the start and end dates at 1 and 2 (never read back), today's
            // date at 3 as the last startup time, and the count at 4. Str puts a leading space
            // before non-negative numbers, which Val skips when reading.
            sw.Write(string.Format(Resources.RegexNumber, Microsoft.VisualBasic.Conversion.Str(_FileVersion)));
            sw.Write(string.Format(Resources.RegexDateTime, _LicenseStartTime.ToString("yyyy/MM/dd")));
            sw.Write(string.Format(Resources.ReationBehindCertification, _LicenseEndTime.ToString("yyyy/MM/dd")));
            sw.Write(string.Format(Resources.RegexNumberFail, DateTime.Now.ToString("yyyy/MM/dd")));
            sw.Write(string.Format(Resources.TestFormatCheck, _LimitCount));

            if (MainProcess.FunctionBehavior.IsAuthentication)
            {
                // With neither an ID nor a no-password start time, records 5 to 8 are left out,
                // and ValeFile leaves those fields unset on the next load.
                if (ID == null && NoPasswordStartTime == DateTime.MinValue)
                {
                    return;
                }

                sw.Write(string.Format(Resources.RegexDateTimeOptionalFail, FileCreateTime.ToString("yyyy/MM/dd")));
                sw.Write(string.Format(Resources.RegexDateTimeOptional, NoPasswordStartTime.ToString("yyyy/MM/dd")));
                // A null ID is written as an empty string, so the ID record is present whenever
                // this branch is reached and the password stays at position 8.
                sw.Write(string.Format(Resources.RegexStringSizeLessThanFormat, ID ?? ""));

                if (Password != null)
                {
                    sw.Write(string.Format(Resources.RegexStringSizeGreaterThan, Password));
                }
            }
        }

        /// <summary>
        /// 有効性の確認
        /// </summary>
        /// <returns>ファイルの作成日時が一致する場合はtrue、ファイルまたは作成時間が無い場合はnull</returns>
        public bool? IsMatchCreationTime()
        {
            string fileName = MainProcess.FunctionBehavior.IFunctionModeSelect.GetLimitDateFileName();
            string path = this.GetPath() + fileName;
            // Returns null when the file is missing or FileCreateTime is still DateTime.MinValue.
            // MinValue is also what DateTime.TryParse leaves when record 5 could not be parsed.
            if (!System.IO.File.Exists(path) || this.FileCreateTime == DateTime.MinValue)
            {
                return null;
            }

            DateTime fileCreationTime = System.IO.File.GetCreationTime(path);
            TimeSpan ts = fileCreationTime.Subtract(this.FileCreateTime);

            // Duration makes the difference absolute, so a creation time 0.4 seconds before or
            // after FileCreateTime returns true and one 2 seconds off returns false.
            return ts.Duration() <= TimeSpan.FromSeconds(1);
        }

        /// <summary>
        /// 有効性の確認
        /// </summary>
        /// <returns>ファイルが無い場合、または有効期間内かつ残回数がある場合はtrue、その他はfalseを返す</returns>
        internal bool CheckDate()
        {
            // Without a record file, startup is allowed. With one, both the date range and the
            // count must pass, so a count of 0 fails even inside the range.
            if (_IsExistFile)
            {
                // 有効期間外または残回数0回以下ならFalse
                if ((DateTime.Now < _LicenseStartTime) || (DateTime.Now > _LicenseEndTime))
                {
                    return false;
                }
                if (_LimitCount < 1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// バージョンを戻す
        /// </summary>
        /// <returns></returns>
        internal double GetVersion()
        {
            // Zero means the version stored in the file equals the running assembly's file
            // version. The constructor and CreateFile treat any other value as a version change
            // and recompute the count.
            return _FileVersion - _Version;
        }

        /// <summary>
        /// ファイルが無い場合の作成または期限切れ時の作成
        /// </summary>
        internal void CreateFile()
        {
            int limitCount;

            // First start or a version change recomputes the count from the license dates, as the
            // constructor does. Otherwise the stored count is reduced by the days elapsed since
            // the last startup.
            if (_IsExistFile == false || GetVersion() != 0)
            {
                // 初回起動 　期限切れチェック
                TimeSpan dateSubtraction;
                TimeSpan dateSubtraction2;
                // 今日との終了日の差分
                dateSubtraction = _LicenseEndTime - DateTime.Now;
                // 今までの利用可能日数
                dateSubtraction2 = _LicenseEndTime - _LicenseStartTime;

                limitCount = Math.Abs(dateSubtraction.Days < dateSubtraction2.Days ? dateSubtraction.Days : dateSubtraction2.Days);
            }
            else
            {
                //起動日判定
                if (DateTime.Now > _LastStartupTime)
                {
                    // Only a later time on a different calendar day deducts anything. A last
                    // startup 3 days 2 hours ago gives Days = 3 and turns a count of 10 into 7,
                    // while a same-day start or a clock set back leaves the count unchanged.
                    if ((DateTime.Now.Year != _LastStartupTime.Year) || (DateTime.Now.Month != _LastStartupTime.Month) || (DateTime.Now.Day != _LastStartupTime.Day))
                    {
                        TimeSpan dateSubtraction;

                        // 起動日との差分
                        dateSubtraction = DateTime.Now - _LastStartupTime;
                        // 残回数の算出
                        limitCount = _LimitCount - Math.Abs(dateSubtraction.Days);
                    }
                    else
                    {
                        limitCount = _LimitCount;
                    }
                }
                else
                {
                    limitCount = _LimitCount;
                }
            }

            _LimitCount = limitCount;
            // FileCreateTime is set before WriteFile so that record 5 carries it when the
            // authentication records are written.
            FileCreateTime = DateTime.Now;
            string fileName = MainProcess.FunctionBehavior.IFunctionModeSelect.GetLimitDateFileName();
            // ファイル名
            string fileFullPath = this.GetPath() + fileName;

            using (FCWriter sw = new FCWriter(fileFullPath, FileMode.Create, FileAccess.Write))
            {
                // FileMode.Create truncates the file, so the whole record set is rewritten.
                // Afterwards the creation time is set to FileCreateTime, so IsMatchCreationTime
                // matches this file within its one-second tolerance.
                this.WriteFile(sw);
            }

            // バックアップ防止
            System.IO.File.SetCreationTime(fileFullPath, FileCreateTime);
        }

        /// <summary>
        /// ファイルを確認してプログラムの有効性確認
        /// </summary>
        private void ValeFile()
        {
            string fileName = MainProcess.FunctionBehavior.IFunctionModeSelect.GetLimitDateFileName();
            if (File.Exists(this.GetPath() + fileName))
            {
                using (FCReader line = new FCReader(this.GetPath() + fileName))
                {
                    for (int i = 0; line.EndOfStream == false; ++i)
                    {
                        string get = line.ReadLine();

                        // The version, last startup and count use the first 19 characters, the
                        // time and ID records use 40 trimmed characters, and the password uses
                        // 172. Left returns the whole line when it is shorter.
                        string str = Microsoft.VisualBasic.Strings.Left(get, 19);
                        string str2 = Microsoft.VisualBasic.Strings.Left(get, 40).Trim();
                        string str3 = Microsoft.VisualBasic.Strings.Left(get, 172).Trim();

                        switch (i)
                        {
                            // Val reads the leading number and returns 0 for text that does not
                            // start with one, so an unreadable version looks like a version
                            // change.
                            case 0:
                                // バージョンを保存
                                _Version = Microsoft.VisualBasic.Conversion.Val(str);
                                break;
                            case 3:
                                // A failed parse leaves _LastStartupTime at DateTime.MinValue.
                                DateTime.TryParse(str, out _LastStartupTime);
                                break;
                            case 4:
                                // Val returns a double, and the cast drops any fraction.
                                _LimitCount = (int)Microsoft.VisualBasic.Conversion.Val(str);
                                break;
                            case 5:
                                DateTime.TryParse(str2, out FileCreateTime);
                                break;
                            case 6:
                                DateTime.TryParse(str2, out NoPasswordStartTime);
                                break;
                            case 7:
                                ID = str2;
                                break;
                            case 8:
                                Password = str3;
                                break;
                        }
                    }
                }
                // The file counts as existing even if it held fewer records than expected. Fields
                // whose lines are absent keep their earlier values.
                _IsExistFile = true;
            }
            else
            {
                _IsExistFile = false;
            }
        }

        /// <summary>
        /// ファイルの作成場所を返す
        /// </summary>
        /// <returns>作成場所</returns>
        private string GetPath()
        {
            // The location depends on whether the process runs as administrator, so elevated and
            // normal runs use different record files. The parts are joined by plain concatenation,
            // so any separator must come from the resource strings, and a missing environment
            // variable adds an empty string.
            if (MainteToolNetLibrary.IsAdmin())
            {
                return Environment.GetEnvironmentVariable(Resources.FileKeyName) + Resources.MainteToolNetPath;
            }
            else
            {
                return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + Resources.MainteToolNetPath;
            }
        }
    }
}
