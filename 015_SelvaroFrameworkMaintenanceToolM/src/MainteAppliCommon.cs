/*
 * Shared helpers for the maintenance tool's forms: a process-wide current address, checks and
 * cleanup of file-name characters, unique file naming, process checks, grouping of addresses, date
 * formatting by language, and deep copies. The static field adr is the one state they share: the
 * address dialog, SetAdr and SetOverlapFlag write it, and Adr reads it. Wherever output depends on
 * language, the helpers read MainProcess.FunctionBehavior.IsEnglish on each call and pass it on to
 * MntCommon, so a change of language takes effect on the next call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 整備ツールアプリケーション共通 static クラス
    /// </summary>
    public static class MainteAppliCommon
    {
        /// <summary>
        /// Starts at 1 until a dialog result or a setter replaces it.
        /// </summary>
        private static int adr = 1;
        /// <summary>
        /// 設定アドレス取得
        /// </summary>
        public static int Adr
        {
            get
            {
                return adr;
            }
        }

        /// <summary>
        /// アドレス設定遷移
        /// </summary>
        /// <param name="currentAdr">設定中のアドレス</param>
        /// <returns>設定したアドレス</returns>
        public static int CallChangeAdrForm(int currentAdr)
        {
            ChangeAdrForm changeAdrForm = new ChangeAdrForm(currentAdr);
            DialogResult dialogResult = changeAdrForm.ShowDialog();
            // On OK the form's address is taken. On Abort (with a warning) or Cancel, adr goes
            // back to currentAdr. Any other result leaves adr as it was before the call, which
            // need not equal currentAdr.
            if (dialogResult == DialogResult.OK)
            {
                // OKボタン押下
                adr = changeAdrForm.GetChangedAddress();
            }
            else if (dialogResult == DialogResult.Abort)
            {
                // 設定失敗
                MessageBox.Show(Properties.Resources.ChangeAdrForm_Change_NG,
                    Properties.Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                adr = currentAdr;
            }
            else if (dialogResult == DialogResult.Cancel)
            {
                // キャンセルボタン押下
                adr = currentAdr;
            }

            changeAdrForm = null;

            // Returns the shared field, so the caller gets the same value that Adr reports
            // afterwards.
            return adr;
        }

        /// <summary>
        /// アドレス設定
        /// </summary>
        /// <param name="intAdr">アドレス。</param>
        internal static void SetAdr(int intAdr)
        {
            adr = intAdr;
        }

        /// <summary>
        /// 重ねて開いた画面のアドレスを設定アドレスにする（画面は子画面の後で Adr との違いを見てアドレス変更を反映する）
        /// </summary>
        /// <param name="intAdr">画面のアドレス</param>
        public static void SetOverlapFlag(int intAdr)
        {
            // Does the same as SetAdr. Per its summary, the form compares its own address with Adr
            // after the child form closes, to see if the address changed.
            adr = intAdr;
        }

        /// <summary>
        /// 括り運転通信時の処理
        /// </summary>
        /// <param name="currentAdr">設定中のアドレス</param>
        public static void SelectCallDriveOperate(int currentAdr)
        {
        }

        /// <summary>
        /// DispCommand
        /// </summary>
        /// <param name="fromAdr">from address</param>
        /// <param name="toAdr">to address</param>
        /// <param name="txCommand">download data</param>
        /// <param name="rxCommand">upload data</param>
        public static void DispCommand(int fromAdr, int toAdr, string txCommand, string[] rxCommand)
        {
            // The OpenForms string indexer matches on each form's Name and gives null when no such
            // form is open, in which case nothing is shown.
            OptionalConfigurationForm optionalConfigurationForm = (OptionalConfigurationForm)Application.OpenForms[nameof(OptionalConfigurationForm)];
            if (optionalConfigurationForm != null)
            {
                // Clears the grid first, so only the latest exchange is listed. The reply row
                // swaps the addresses because it travels from toAdr back to fromAdr.
                optionalConfigurationForm.DispDataGridDataClear();
                optionalConfigurationForm.DispTxRxData(fromAdr, toAdr, new string[] { txCommand }, OptionalConfigurationForm.DispMode.Tx);
                optionalConfigurationForm.DispTxRxData(toAdr, fromAdr, rxCommand, OptionalConfigurationForm.DispMode.Rx);
            }
        }

        /// <summary>
        /// Windows記号禁則文字チェック
        /// </summary>
        /// <param name="checkChar">チェックする文字</param>
        /// <returns>true: Windows記号禁則文字 / false: その他</returns>
        public static bool CheckWindowsNGCharacter(char checkChar)
        {
            bool retValue = false;
            List<char> ngCharList = new List<char>
            {
                '\'',
                '\\',
                '/',
                ':',
                ',',
                '*',
                '?',
                '\"',
                '<',
                '>',
                '|'
            };

            // The semicolon counts as forbidden only when the language is not English.
            if (!MainProcess.FunctionBehavior.IsEnglish)
            {
                ngCharList.Add(';');
            }

            // The loop does not stop at a match. Any equal entry makes the result true.
            foreach (char ngChar in ngCharList)
            {
                if (checkChar.Equals(ngChar))
                {
                    retValue = true;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Windows記号禁則文字チェック
        /// </summary>
        /// <param name="targetString">チェックする文字列</param>
        /// <returns>true: Windows記号禁則文字 / false: その他</returns>
        public static bool CheckWindowsNGCharacter(string targetString)
        {
            Match match;

            if (!MainProcess.FunctionBehavior.IsEnglish)
            {
                // A match on any single character in the class is enough. This class also contains
                // '^', which the char overload's list does not have. A null targetString makes
                // Regex.Match throw.
                match = Regex.Match(targetString, @"['\\/:,*?<>|""^;]{1,}");
            }
            else
            {
                match = Regex.Match(targetString, @"['\\/:,*?<>|""^]{1,}");
            }

            // マッチしたか否かを返す
            return match.Success;
        }

        /// <summary>
        /// Windows禁止文字を削除する
        /// </summary>
        /// <param name="srcString">対象文字列</param>
        /// <returns>Windows禁止文字を削除した文字列</returns>
        public static string ReplaceWindowsNGCharacter(string srcString)
        {
            return MntCommon.ReplaceWindowsNGCharacter(srcString, MainProcess.FunctionBehavior.IsEnglish);
        }

        /// <summary>
        /// 一意なファイル名を作る
        /// </summary>
        /// <param name="dir">検索対象のディレクトリ</param>
        /// <param name="fileName">作りたいファイル名</param>
        /// <param name="makeName">後ろに番号を付けたファイル名を作る関数</param>
        /// <param name="extList">拡張子のリスト</param>
        /// <returns>付けるのが適切な番号</returns>
        public static string CreateUniqueFileName(string dir, string fileName, Func<string, int, string> makeName, IEnumerable<string> extList)
        {
            // Cleans the base name first, so every candidate that makeName builds from it is
            // already stripped of forbidden characters.
            fileName = ReplaceWindowsNGCharacter(fileName);

            int num = 0;
            string newFileName;
            do
            {
                // Numbers start at 0, so makeName(fileName, 0) is tried first. The loop moves on
                // while any extension in extList already exists as dir\name.ext. With an empty
                // extList, the first candidate is returned. The result has no extension.
                newFileName = makeName(fileName, num++);
            } while(extList.Any(ext => File.Exists(Path.Combine(dir, newFileName + @"." + ext))));
            return newFileName;
        }

        /// <summary>
        /// MaintenanceToolNet プロセス数を取得する。
        /// </summary>
        /// <returns>MaintenanceToolNet プロセス数</returns>
        internal static int GetThisAppProcessCount()
        {
            // Counts processes that share this process's name, including this one, so a lone
            // instance gives 1.
            return Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length;
        }

        /// <summary>
        /// 指定したプロセスが起動中かどうかを確認する
        /// </summary>
        /// <param name="processName">プロセス名</param>
        /// <returns>true:起動中 false:起動中でない</returns>
        internal static bool CheckProcess(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }

        /// <summary>
        /// 不正起動の判定。起動引数にも、フォルダ（環境変数は展開、区切りは '\'）としても存在しなければ不正起動
        /// </summary>
        /// <param name="a">起動引数またはフォルダ</param>
        /// <returns>true:不正起動 false:正規の起動</returns>
        internal static bool hxg(string a)
        {
            // Skip(1) drops the executable path, so only real arguments are compared, by exact
            // string match.
            if (Environment.GetCommandLineArgs().Skip(1).Contains(a))
            {
                return false;
            }
            // Expands variables first (for example %TEMP%). The pieces are then split on '\' and
            // joined again with Path.Combine. The result is true only when the folder does not
            // exist either.
            string directory = Path.Combine(Environment.ExpandEnvironmentVariables(a).Split('\\'));
            return !Directory.Exists(directory);
        }

        /// <summary>
        /// Runtimeのインストール状況を確認（データベースプロバイダが使えるか）
        /// </summary>
        /// <returns>1:起動可 その他:起動不可</returns>
        internal static int hxf()
        {
            // Opening an in-memory SQLite database tests that the provider loads. Any exception,
            // from loading or from Open, gives 0.
            try
            {
                using (System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection("Data Source=:memory:"))
                {
                    connection.Open();
                }
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// ファイルを関連付けられたアプリケーションで開く
        /// </summary>
        /// <param name="a">ファイルパス</param>
        internal static void hxf(string a)
        {
            // Passes the path alone to Process.Start, which leaves it to the shell to choose the
            // program associated with the file type.
            Process.Start(a);
        }

        /// <summary>
        /// 指定されたアドレスの並びから、連続している部分を冒頭と末尾で括り表記にした文字列を生成します。
        /// 
        /// 例） addressList = {1,2,3,5,6} ⇒　"1-3,5-6"
        /// </summary>
        /// <param name="addressList">文字列に括るアドレス</param>
        /// <returns>括った結果の文字列</returns>
        public static string GetAddressGroupString(List<int> addressList)
        {
            StringBuilder addressGroup = new StringBuilder();
            // Sorts the caller's list in place, so the caller sees the reordering. The loop
            // variable adr hides the static field of the same name.
            addressList.Sort();
            foreach (int adr in addressList)
            {
                // An address with no predecessor starts a group. Trace of {1,2,3,5,6}: 1 gives
                // "1", 2 has both neighbours and adds nothing, 3 has no successor and adds "-3", 5
                // adds ",5", 6 adds "-6". Result: "1-3,5-6".
                if (!addressList.Contains(adr - 1))
                {
                    if (addressGroup.Length > 0)
                    {
                        addressGroup.Append(",");
                    }

                    addressGroup.Append(adr);
                }
                else if (!addressList.Contains(adr + 1))
                {
                    addressGroup.Append("-");
                    addressGroup.Append(adr);
                }
            }

            return addressGroup.ToString();
        }

        /// <summary>
        /// CallRegistrationAddress
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        internal static void CallRegistrationAddress(string fileName)
        {
            // Quotes the path so that a name with spaces reaches Notepad as one argument.
            Process.Start("notepad.exe", "\"" + fileName + "\"");
        }

        /// <summary>
        /// dateTimeを日付時刻文字列にして返す。
        /// </summary>
        /// <param name="date">対象のDateTime。</param>
        /// <returns>yyyy/mm/dd hh:mm:ss形式の文字列。</returns>
        public static string ToDateTimeString(DateTime date)
        {
            // These date and time wrappers differ only in which MntCommon routine they call. Each
            // passes the current language so that MntCommon picks the matching format.
            return MntCommon.ToDateTimeString(MainProcess.FunctionBehavior.IsEnglish, date);
        }

        /// <summary>
        /// dateを日付文字列にして返す。
        /// </summary>
        /// <param name="date">対象のDateTime。</param>
        /// <returns>yyyy/mm/dd形式の文字列。</returns>
        public static string ToDateString(DateTime date)
        {
            return MntCommon.ToDateString(MainProcess.FunctionBehavior.IsEnglish, date);
        }

        /// <summary>
        /// 時刻だけを取り出す。
        /// </summary>
        /// <param name="date">対象のDateTime。</param>
        /// <returns>hh:mm:ss形式の文字列。</returns>
        public static string ToTimeString(DateTime date)
        {
            return MntCommon.ToTimeString(MainProcess.FunctionBehavior.IsEnglish, date);
        }

        /// <summary>
        /// 日付時刻の 表示フォーマットを返す。
        /// </summary>
        /// <returns>表示フォーマット</returns>
        public static string ToDateTimeFormat()
        {
            return MntCommon.ToDateTimeFormat(MainProcess.FunctionBehavior.IsEnglish);
        }

        /// <summary>
        /// 日付の 表示フォーマットを返す。
        /// </summary>
        /// <returns>表示フォーマット</returns>
        public static string ToDateFormat()
        {
            return MntCommon.ToDateFormat(MainProcess.FunctionBehavior.IsEnglish);
        }

        /// <summary>
        /// 有効な日付文字列から、 現在の Culture の規則に基づいて、
        /// 日付の表示に使用されるDateTime値を取得する。
        /// </summary>
        /// <param name="str">日付文字列</param>
        /// <returns>DateTimeに変換した値</returns>
        public static DateTime ParseDateTime(string str)
        {
            // Parsing goes through MntCommon with the same language flag, so strings made by
            // ToDateTimeString or ToDateString are read back with the matching rules.
            return MntCommon.ParseDateTime(str, MainProcess.FunctionBehavior.IsEnglish);
        }

        /// <summary>
        /// コントロールのDoubleBufferedを有効にします
        /// </summary>
        /// <typeparam name="T">DoubleBufferedを設定する型</typeparam>
        /// <param name="ctrl">コントロール</param>
        /// <param name="value">true:DoubleBufferedをtrue値を使用/false:DoubleBufferedを使用しない</param>
        public static void SetDoubleBuffered<T>(T ctrl, bool value)
        {
            // Uses the static type T, not ctrl's runtime type. DoubleBuffered is protected on
            // Control, so it is found for any T derived from Control. If T has no such property
            // (for example object), GetProperty returns null and the ?. skips the call without
            // error.
            Type type = typeof(T);
            type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(ctrl, value);
        }

        /// <summary>
        /// オブジェクトのディープコピーを行います。
        /// </summary>
        public static class DeepCopyHelper
        {
            /// <summary>
            /// オブジェクトのディープコピーを行います。
            /// </summary>
            /// <typeparam name="T">コピーするオブジェクトの型</typeparam>
            /// <param name="target">コピーするオブジェクト</param>
            /// <returns>ディープコピーしたオブジェクト</returns>
            public static T DeepCopy<T>(T target)
            {
                T result;
                // Copies by serializing to memory and reading back, so the whole object graph must
                // be marked serializable, or Serialize throws a SerializationException.
                System.Runtime.Serialization.IFormatter binaryFormatter = new BinaryFormatter();

                using (var memoryStream = new System.IO.MemoryStream())
                {
                    binaryFormatter.Serialize(memoryStream, target);
                    // Rewinds to the start, because Deserialize reads from the current position,
                    // which is the end after Serialize.
                    memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                    result = (T)binaryFormatter.Deserialize(memoryStream);
                }

                return result;
            }
        }
    }
}
