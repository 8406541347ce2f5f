/*
 * Shows Windows Forms message boxes, and builds message text, for the codes of the MessageCode
 * enum. Each code's enum name is the key for its text, and for an optional title, in a
 * ResourceManager bound to this type. Show looks up the title, falling back to MessageTitle, and
 * formats the text with the caller's arguments. It then picks the buttons and icon from a table of
 * per-code overrides that is built once when the type initializes, or else from the letter that
 * begins the code name. All state is static and shared: the lazily created resource manager, the
 * override table and the settable fallback title.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using System.IO.Ports;
using Microsoft.VisualBasic.Devices;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// Has only static members, and the nested MessageCode enum lists every code that Show and
    /// CreateMessageText accept.
    /// </summary>
    public class MessageForm
    {
        /// <summary>
        /// 共通固有
        /// </summary>
        private const string COMMON = "C";

        /// <summary>
        /// エラー
        /// </summary>
        private const string ERROR = "E";

        /// <summary>
        /// 警告
        /// </summary>
        private const string WARNING = "W";

        /// <summary>
        /// 情報
        /// </summary>
        private const string INFOMATION = "I";

        /// <summary>
        /// 質問
        /// </summary>
        private const string QUESTION = "Q";

        /// <summary>
        /// Filled on the first read of Resource. The initializer of _strMessageTitle makes that
        /// read during type initialization, so the field is already set before any public member
        /// runs.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// メッセージ区分毎に強制的に設定するメッセージタイプのモデルリスト
        /// </summary>
        private static Dictionary<MessageCode, ForceSettingMessageTypeModel> _ForceSettingMessageTypeDictionary;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static MessageForm()
        {
            // Static field initializers, including the fallback title read from the resources, run
            // before this body. The table is built once per process, so the English-mode flag it
            // reads is taken at that moment and later changes do not reach it. If building it
            // throws, the type cannot initialize and every later use of MessageForm fails.
            CreateForceSettingMessageTypeDictionary();
        }

        #region public static メソッド

        /// <summary>
        /// メッセージボックスを表示します。
        /// </summary>
        public static DialogResult Show(MessageCode code, params object[] args)
        {
            // A null owner makes the full overload take the MessageBox.Show branch that has no
            // owner window.
            return Show(null, code, args);
        }

        /// <summary>
        /// オーナーを指定してメッセージボックスを表示します。
        /// </summary>
        /// <param name="owner">オーナー君</param>
        /// <param name="code">メッセージコード君</param>
        /// <param name="args">引数</param>
        public static DialogResult Show(IWin32Window owner, MessageCode code, params object[] args)
        {
            // リソースキー取得
            var codeName = System.Enum.GetName(typeof(MessageCode), code);
            // Enum.GetName returns null for an int cast to MessageCode that names no member, and
            // Substring then throws NullReferenceException.
            var typeKey = codeName.Substring(0, 1);

            // リソースタイトル取得
            string title = Resource.GetString(codeName + nameof(MessageType.Title));
            // The title key is the code name plus "Title", e.g. E02101 gives "E02101Title".
            // GetString returns null when no such resource exists, and this check treats that like
            // an empty title.
            if (string.IsNullOrEmpty(title))
            {
                // Formatting through "{0}" turns a null MessageTitle into an empty string, so the
                // box gets an empty caption.
                title = string.Format("{0}", MessageTitle);
            }

            // リソースメッセージ取得
            var message = string.Format(Resource.GetString(codeName), args);

            // The text above uses the bare code name as key, and args fill its {0}, {1}…
            // placeholders. A missing resource makes string.Format throw ArgumentNullException,
            // and a placeholder beyond the supplied args throws FormatException, in both cases
            // before anything is shown. GetButtonIcon then assigns both variables declared here.
            MessageBoxButtons button;
            MessageBoxIcon icon;

            // 共通のボタン・アイコン取得
            GetButtonIcon(code, out icon, out button);

            // Both branches return the button the user pressed, e.g. DialogResult.Yes or
            // DialogResult.No for a YesNo code.
            if (owner == null)
            {
                return System.Windows.Forms.MessageBox.Show(message, title, button, icon);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(owner, message, title, button, icon);
            }
        }

        /// <summary>
        /// Builds the text of a message code with its arguments, without showing it.
        /// </summary>
        public static string CreateMessageText(MessageCode code, params object[] args)
        {
            // Uses the same resource key and formatting as Show, so a code yields identical text
            // in both. No title, buttons or icon are looked up, and the same exceptions arise when
            // the resource or the arguments do not match.
            return string.Format(Resource.GetString(System.Enum.GetName(typeof(MessageCode), code)), args);
        }

        /// <summary>
        /// メッセージ区分毎に強制的に設定するメッセージタイプのモデルリストの作成
        /// </summary>
        private static void CreateForceSettingMessageTypeDictionary()
        {
            // Each Add below throws ArgumentException if a code is listed twice, which would fail
            // the static constructor.
            ForceSettingMessageTypeDictionary = new Dictionary<MessageCode, ForceSettingMessageTypeModel>();
            // 英語モードか否かをチェック
            bool isEnglish = MainProcess.FunctionBehavior.IsEnglish;

            // エラー
            ForceSettingMessageTypeDictionary.Add(MessageCode.E01504, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            // Each entry overrides the category default. E02101, for instance, would get the Hand
            // icon from GetByCodeGroup but is shown with no icon and an OK button.
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02101, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02102, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02301, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02302, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02303, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02601, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02602, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02603, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02604, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E02907, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.E03001, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });

            // 情報
            ForceSettingMessageTypeDictionary.Add(MessageCode.I02101, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.I02201, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.I02601, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            // Unlike the other information codes in this table, I03001 has OK and Cancel, so its
            // caller can receive DialogResult.Cancel as well as OK.
            ForceSettingMessageTypeDictionary.Add(MessageCode.I03001, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OKCancel });
            ForceSettingMessageTypeDictionary.Add(MessageCode.I03002, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });

            // 質問
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q01101, new ForceSettingMessageTypeModel { Icon = isEnglish ? MessageBoxIcon.None : MessageBoxIcon.Warning, Button = MessageBoxButtons.YesNo });
            // Q01101 above is the only entry whose icon depends on the language: no icon in
            // English mode, the Warning icon otherwise.
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q01102, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.YesNo });
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q01103, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.YesNo });
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q02201, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.YesNo });
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q02601, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.YesNo });
            // Q02602 answers with OK or Cancel instead of Yes or No, so its result must be
            // compared with those values.
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q02602, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OKCancel });
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q03101, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.YesNo });
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q03102, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.YesNo });
            // Q03103 offers three answers, adding Cancel to Yes and No.
            ForceSettingMessageTypeDictionary.Add(MessageCode.Q03103, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.YesNoCancel });

            // 警告
            ForceSettingMessageTypeDictionary.Add(MessageCode.W02201, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            // The warning overrides keep OK but drop the Exclamation icon that their category
            // would otherwise give.
            ForceSettingMessageTypeDictionary.Add(MessageCode.W02202, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.W03101, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.W03102, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
            ForceSettingMessageTypeDictionary.Add(MessageCode.W03103, new ForceSettingMessageTypeModel { Icon = MessageBoxIcon.None, Button = MessageBoxButtons.OK });
        }

        /// <summary>
        /// 共通のボタン・アイコン取得
        /// </summary>
        private static void GetButtonIcon(MessageCode code, out MessageBoxIcon icon, out MessageBoxButtons button)
        {
            // The override table is checked first, and only codes absent from it fall through to
            // the letter rules. Its setter is private and is called only by the static
            // constructor, so every call reads the same entries.
            if (ForceSettingMessageTypeDictionary.ContainsKey(code))
            {
                var forceSettingMessageTypeDictionary = ForceSettingMessageTypeDictionary[code];
                icon = forceSettingMessageTypeDictionary.Icon;
                button = forceSettingMessageTypeDictionary.Button;
            }
            else
            {
                // Codes not in the table, such as W03401, get their buttons and icon from the
                // first letter of their name.
                GetByCodeGroup(code, out icon, out button);
            }
        }

        /// <summary>
        /// コード単位でのボタン・アイコンを取得
        /// </summary>
        private static void GetByCodeGroup(MessageCode code, out MessageBoxIcon icon, out MessageBoxButtons button)
        {
            // リソースキー取得
            var codeName = System.Enum.GetName(typeof(MessageCode), code);
            // The category is the first character of the code name, compared with the category
            // letters above. A character that matches no branch keeps icon None and button OK.
            var typeKey = codeName.Substring(0, 1);

            // ボタン取得
            button = (typeKey == QUESTION) ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;

            // アイコン取得
            icon = MessageBoxIcon.None;

            // Error and common codes share the Hand icon, so the two categories look the same to the
            // user.
            if (typeKey == ERROR || typeKey == COMMON)
            {
                // E00101, for example, is not overridden and shows an OK button with the Hand
                // icon.
                icon = MessageBoxIcon.Hand;
            }
            else if (typeKey == WARNING)
            {
                // W00101, for example, gives an OK button with the Exclamation icon.
                icon = MessageBoxIcon.Exclamation;
            }
            else if (typeKey == INFOMATION)
            {
                // I00152, for example, gives an OK button with the Asterisk icon.
                icon = MessageBoxIcon.Asterisk;
            }
            else if (typeKey == QUESTION)
            {
                // Question codes are the only ones these rules give YesNo, e.g. Q00201 shows YesNo
                // with the Question icon.
                icon = MessageBoxIcon.Question;
            }
        }
        #endregion

        #region public static プロパティ

        /// <summary>
        /// リソースを取得する
        /// </summary>
        public static ResourceManager Resource
        {
            get
            {
                // ResourceManager(Type) uses the type's full name as base name and searches that
                // type's assembly. The message resources must therefore be embedded under that
                // name.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager(typeof(MessageForm));
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// 強制的に設定するメッセージタイプのモデルリスト
        /// Key:コード Value:ボタン・アイコン
        /// </summary>
        private static Dictionary<MessageCode, ForceSettingMessageTypeModel> ForceSettingMessageTypeDictionary
        {
            get { return _ForceSettingMessageTypeDictionary; }
            set { _ForceSettingMessageTypeDictionary = value; }
        }

        /// <summary>
        /// ダイアログのタイトル可変部分を取得、セットする
        /// </summary>
        public static string MessageTitle
        {
            // Callers can set this to change the caption for every later Show whose code has no
            // title of its own. The initial value comes from the "CTitle" resource, built from
            // COMMON plus "Title".
            get { return _strMessageTitle; }
            set { _strMessageTitle = value; }
        }

        // ダイアログのタイトル文字列
        private static string _strMessageTitle = Resource.GetString(COMMON + nameof(MessageType.Title));
        #endregion

        #region private static クラス

        /// <summary>
        /// メッセージ区分毎に強制的に設定するメッセージタイプのモデル
        /// </summary>
        private class ForceSettingMessageTypeModel
        { 
            /// <summary>
            /// メッセージ区分毎に強制的に設定するアイコン
            /// </summary>
            private MessageBoxIcon _Icon;

            /// <summary>
            /// メッセージ区分毎に強制的に設定するボタン
            /// </summary>
            private MessageBoxButtons _Button;

            /// <summary>
            /// メッセージ区分毎に強制的に設定するアイコン
            /// </summary>
            public MessageBoxIcon Icon
            {
                get { return _Icon; }
                set { _Icon = value; }
            }

            /// <summary>
            /// メッセージ区分毎に強制的に設定するボタン
            /// </summary>
            public MessageBoxButtons Button
            {
                get { return _Button; }
                set { _Button = value; }
            }
        }
        #endregion

        /// <summary>
        /// メッセージコード
        /// </summary>
        public enum MessageCode
        {
            #region 共通

            /// <summary>
            /// Each member name is the resource key for its text, and with "Title" appended, for
            /// its optional title. Its first letter also selects the category in GetByCodeGroup.
            /// Renaming a member therefore needs its resource keys renamed too, and a name that
            /// starts with none of C, E, I, Q or W gets OK with no icon.
            /// </summary>
            C00101,
            C00102,
            C00103,
            C00104,
            C00105,
            C00106,
            C00107,
            C00108,
            C00109,
            C00110,
            C00111,
            C00112,
            C00113,
            C00114,
            C00115,
            C00116,
            #endregion 共通

            #region エラー

            /// <summary>
            /// E codes default to an OK button with the Hand icon unless the override table lists
            /// them.
            /// </summary>
            E00101,
            E00123,
            E00127,
            E00201,
            E00202,
            E00203,
            E00204,
            E00205,
            E00206,
            E00207,
            E00208,
            E00209,
            E00210,
            E00211,
            E00401,
            E00402,
            E00403,
            E00501,
            E00502,
            E00601,
            E00602,
            E00701,
            E00702,
            E00703,
            E00704,
            E00705,
            E00901,
            E01001,
            E01002,
            E01003,
            E01101,
            E01102,
            E01103,
            E01104,
            E01105,
            E01201,
            E01202,
            E01203,
            E01204,
            E01205,
            E01206,
            E01207,
            E01208,
            E01209,
            E01210,
            E01211,
            E01212,
            E01213,
            E01214,
            E01301,
            E01302,
            E01303,
            E01304,
            E01305,
            E01306,
            E01307,
            E01501,
            E01502,
            E01503,
            E01504,
            E01505,
            E01506,
            E01507,
            E01508,
            E01509,
            E01510,
            E01511,
            E01512,
            E01513,
            E01514,
            E01601,
            E01602,
            E01603,
            E01604,
            E01701,
            E01702,
            E01801,
            E01802,
            E01803,
            E01804,
            E01805,
            E01806,
            E01807,
            E01808,
            E01809,
            E01810,
            E01811,
            E01812,
            E01813,
            E01814,
            E01901,
            E02001,
            E02101,
            E02102,
            E02103,
            E02201,
            E02202,
            E02203,
            E02204,
            E02301,
            E02302,
            E02303,
            E02401,
            E02501,
            E02502,
            E02503,
            E02504,
            E02505,
            E02601,
            E02602,
            E02603,
            E02604,
            E02701,
            E02702,
            E02703,
            E02801,
            E02802,
            E02803,
            E02804,
            E02805,
            E02806,
            E02807,
            E02808,
            E02809,
            E02810,
            E02811,
            E02812,
            E02813,
            E02814,
            E02815,
            E02816,
            E02817,
            E02818,
            E02819,
            E02820,
            E02821,
            E02832,
            E02834,
            E02901,
            E02902,
            E02903,
            E02904,
            E02905,
            E02906,
            E02907,
            E03001,
            E03201,
            E03202,
            E03301,
            E03401,
            E03402,
            E03403,
            E03404,
            E03405,
            E03406,
            E03501,
            E03502,
            E03601,

            #endregion エラー

            #region 情報

            I00152,
            I00153,
            I00201,
            I00202,
            I00203,
            I00701,
            I00901,
            I00902,
            I01101,
            I01201,
            I01601,
            I01602,
            I01603,
            I01604,
            I01605,
            I01701,
            I01801,
            I01802,
            I01803,
            I01804,
            I01805,
            I01806,
            I01807,
            I01808,
            I01809,
            I02101,
            I02201,
            I02401,
            I02501,
            I02601,
            I02701,
            I02702,
            I02703,
            I02801,
            I02802,
            I02803,
            I02804,
            I02901,
            I02902,
            I02903,
            I02904,
            I03001,
            I03002,
            I04001,

            #endregion 情報

            #region 問合せ

            /// <summary>
            /// Q codes default to YesNo buttons with the Question icon, so callers normally test
            /// for DialogResult.Yes or No.
            /// </summary>
            Q00201,
            Q00202,
            Q00203,
            Q00204,
            Q00205,
            Q00301,
            Q00401,
            Q00601,
            Q00602,
            Q00701,
            Q00801,
            Q00901,
            Q01101,
            Q01102,
            Q01103,
            Q01201,
            Q01701,
            Q01801,
            Q01802,
            Q02201,
            Q02501,
            Q02601,
            Q02602,
            Q02701,
            Q02702,
            Q02703,
            Q02801,
            Q02802,
            Q02803,
            Q02804,
            Q02805,
            Q02901,
            Q02902,
            Q02903,
            Q02904,
            Q03101,
            Q03102,
            Q03103,
            Q03401,
            Q03402,
            Q03403,
            #endregion 問合せ

            #region 警告

            /// <summary>
            /// W codes default to an OK button with the Exclamation icon unless the override table
            /// lists them.
            /// </summary>
            W00101,
            W01201,
            W01401,
            W01801,
            W02201,
            W02202,
            W03101,
            W03102,
            W03103,
            W03401,
            W03402,
            W03403,
            W03404,

            #endregion 警告
        }
    }
}
