/*
 * Holds the function-interface implementations and option objects that make up one behavior of the
 * tool. Each is exposed through a plain get/set property so other code can plug them in. The
 * English flag is fixed by the constructor, and every other member keeps its default until a
 * setter runs. IsDomesticBRINOBEX derives its answer from whichever mode-select implementation is
 * currently assigned.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>代理クラスです。</summary>
    class FunctionBehavior : IFunctionBehavior
    {
        //■■■■■■■■■■■■■ FIELD ■■■■■■■■■■■■■

        //===== Private Field =============================
        bool _isEnglish;

        //===== Public Property Field =====================
        ActivateOptions _options;

        ExternalOptions _externalOptions;

        IFunctionModeSelect _iFunctionModeSelect;

        IFunctionDriveMonitor _iFunctionDriveMonitor;

        IFunctionDriveOperation _iFunctionDriveOperation;

        IFunctionOptionalConfiguration _iFunctionOptionalConfiguration;

        IFunctionOnlineMain _iFunctionOnlineMain;

        IFunctionOfflineMain _iFunctionOfflineMain;

        IFunctionHelp _iFunctionHelp;

#pragma warning disable 0618
        /// <summary>
        /// Backs EditionForLegacy and holds 0 until that property is set.
        /// </summary>
        int _edition;
#pragma warning restore 0618

        /// <summary>
        /// Starts false, and nothing in this class sets it except its property.
        /// </summary>
        bool _isAuthentication;
        //■■■■■■■■■■■■■ PROPERTY ■■■■■■■■■■■■■
        internal bool IsEnglish
        {
            get { return _isEnglish; }
            // With a private setter, the language flag can only be set through the constructor.
            private set { _isEnglish = value; }
        }

        internal ActivateOptions Options
        {
            get { return _options; }
            set { _options = value; }
        }

        internal ExternalOptions ExternalOptions
        {
            get { return _externalOptions; }
            set { _externalOptions = value; }
        }

        public IFunctionModeSelect IFunctionModeSelect
        {
            get { return _iFunctionModeSelect; }
            set { _iFunctionModeSelect = value; }
        }

        public IFunctionDriveMonitor IFunctionDriveMonitor
        {
            get { return _iFunctionDriveMonitor; }
            set { _iFunctionDriveMonitor = value; }
        }

        public IFunctionDriveOperation IFunctionDriveOperation
        {
            get { return _iFunctionDriveOperation; }
            set { _iFunctionDriveOperation = value; }
        }

        public IFunctionOptionalConfiguration IFunctionOptionalConfiguration
        {
            get { return _iFunctionOptionalConfiguration; }
            set { _iFunctionOptionalConfiguration = value; }
        }

        public IFunctionOnlineMain IFunctionOnlineMain
        {
            get { return _iFunctionOnlineMain; }
            set { _iFunctionOnlineMain = value; }
        }

        public IFunctionOfflineMain IFunctionOfflineMain
        {
            get { return _iFunctionOfflineMain; }
            set { _iFunctionOfflineMain = value; }
        }

        public IFunctionHelp IFunctionHelp
        {
            get { return _iFunctionHelp; }
            set { _iFunctionHelp = value; }
        }

        /// <summary>
        /// The Obsolete attribute turns each use of this property into a compile warning, keeping
        /// new code off the legacy edition value.
        /// </summary>
        [Obsolete("VB6ソース流用のための定義。.NET向けの処理に使用してはいけない！")]
        internal int EditionForLegacy
        {
            get { return this._edition; }
            set { this._edition = value; }
        }

        internal bool IsAuthentication
        {
            get { return _isAuthentication; }
            set { _isAuthentication = value; }
        }

        //■■■■■■■■■■■■■ PUBLIC ■■■■■■■■■■■■■
        /// <summary>国内MELTEC判定結果を返します</summary>
        public bool IsDomesticBRINOBEX
        {
            // This is true only when the assigned mode-select object is a
            // FunctionModeSelectDomesticBrinobex or a subtype. An unassigned, null mode select
            // gives false.
            get { return this.IFunctionModeSelect is FunctionModeSelectDomesticBrinobex; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isEnglish">国内外判別</param>
        internal FunctionBehavior(bool isEnglish)
        {
            // Only the language flag is set here. Every interface property stays null until
            // assigned, so IsDomesticBRINOBEX reports false until then.
            IsEnglish = isEnglish;
        }
    }
}
