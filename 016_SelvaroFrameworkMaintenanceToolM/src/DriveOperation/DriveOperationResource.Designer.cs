namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DriveOperationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DriveOperationResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation.DriveOperationResource" +
                                    "", typeof(DriveOperationResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての resource lookup に関する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Auto に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cool に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Cool {
            get {
                return ResourceManager.GetString("Cool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   yyyy/MM/dd HH:mm に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Datetime_Format {
            get {
                return ResourceManager.GetString("Datetime_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   運転モード に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DriveMode {
            get {
                return ResourceManager.GetString("DriveMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HXDL運転操作 に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DriveOpe {
            get {
                return ResourceManager.GetString("DriveOpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dry に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dry {
            get {
                return ResourceManager.GetString("Dry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fan に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Fan {
            get {
                return ResourceManager.GetString("Fan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   群制御機能制御（MON） に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string GroupFunction {
            get {
                return ResourceManager.GetString("GroupFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Heat に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Heat {
            get {
                return ResourceManager.GetString("Heat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   High に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HXD に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KisyuName_KC0x21 {
            get {
                return ResourceManager.GetString("KisyuName_KC0x21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BCP（サービス２系統） に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KisyuName_KC0x22 {
            get {
                return ResourceManager.GetString("KisyuName_KC0x22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BCP（サービス３系統） に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KisyuName_KC0x23 {
            get {
                return ResourceManager.GetString("KisyuName_KC0x23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HXDT に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KisyuName_KC0x24 {
            get {
                return ResourceManager.GetString("KisyuName_KC0x24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HXDT（ロータリー） に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KisyuName_KC0x24_PC0x02 {
            get {
                return ResourceManager.GetString("KisyuName_KC0x24_PC0x02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Low に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operation に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Operation {
            get {
                return ResourceManager.GetString("Operation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stop に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   水温設定（MON） に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TempSetting {
            get {
                return ResourceManager.GetString("TempSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEST に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ventilation に類似する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Ventilation {
            get {
                return ResourceManager.GetString("Ventilation", resourceCulture);
            }
        }
    }
}
