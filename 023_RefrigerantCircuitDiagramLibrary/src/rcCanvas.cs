/*
 * Builds one unit's circuit diagram from a XAML template whose root is an rcCanvas. LoadFromXaml
 * chooses the English file when the UI is not Japanese. It then records the source path and the
 * animation flag, which Clone uses to reload the same template. ApplyOperationData fills each data
 * text child from the conversion tables and the unit's container. GetPipes feeds the animation
 * synchronizer; it returns only pipes that are direct children.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using RefrigerantCircuitDiagramLibrary.Components;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// 1ユニットの冷媒回路図。テンプレート（XAML、ルート要素が rcCanvas）から作り、
    /// 配管（acPipeBase）・接続点（acConnectPoint）・動作データ表示（acOpeDataText）を持つ
    /// </summary>
    public class rcCanvas : Canvas, IPipeAnimation
    {
        private string m_sourcePath;
        private bool m_includeAnimation;

        /// <summary>ユニットのアドレス</summary>
        public int Address { get; set; }
        /// <summary>接続先SVのアドレス（室内機）</summary>
        public int? ConnectSvAddress { get; set; }
        /// <summary>縦につなげたHBCが物理的に分かれているか</summary>
        public bool IsSeparateHBC { get; set; }
        /// <summary>[BC/BSアドレス] = 接続アドレスのリスト</summary>
        public Dictionary<int?, List<int?>> ConnectionAdrs { get; set; }
        /// <summary>接続確認方法</summary>
        public eConnectionInfoCheckMethods ConnectionCheckMethod { get; set; } = eConnectionInfoCheckMethods.Address;

        /// <summary>
        /// テンプレートから回路図を作る。英語UI（Settings.IsJp = false）では &lt;名前&gt;_En.xml があればそれを使う
        /// </summary>
        /// <param name="includeAnimation">テンプレートの配管のアニメーションを有効にする</param>
        public static rcCanvas LoadFromXaml(string path, bool includeAnimation)
        {
            var file = path;
            if (!Settings.IsJp)
            {
                // Example: tpl/Unit.xml becomes tpl/Unit_En.xml; when that file is missing, the
                // Japanese template is kept.
                var en = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_En" + Path.GetExtension(path));
                if (File.Exists(en))
                {
                    file = en;
                }
            }
            rcCanvas canvas;
            using (var fs = File.OpenRead(file))
            {
                // The cast throws when the template's root element is not an rcCanvas.
                canvas = (rcCanvas)XamlReader.Load(fs);
            }
            // The requested path is stored, not the _En one, so a Clone chooses the language again
            // from Settings.IsJp at the time it runs.
            canvas.m_sourcePath = path;
            canvas.m_includeAnimation = includeAnimation;
            foreach (var pipe in canvas.GetPipes())
            {
                pipe.IsAnimated = includeAnimation;
            }
            return canvas;
        }

        /// <summary>
        /// テンプレートの配管のアニメーションを有効にする
        /// </summary>
        public void LoadAnimationMaster()
        {
            foreach (var pipe in GetPipes())
            {
                pipe.IsAnimated = true;
            }
        }

        /// <summary>
        /// テンプレートの配管のアニメーションを有効にする（MtNetLibrary の表示モデル用）
        /// </summary>
        public void LoadAnimationMaster2()
        {
            LoadAnimationMaster();
        }

        /// <summary>
        /// 同じテンプレート・設定の回路図を作る
        /// </summary>
        public rcCanvas Clone()
        {
            // Reloading gives the default flags, so each pipe's IsAnimated is then copied by
            // position. This keeps any change made by LoadAnimationMaster. Pairing stops at the
            // shorter pipe list.
            var clone = LoadFromXaml(m_sourcePath, m_includeAnimation);
            var pipes = GetPipes().ToArray();
            var clonePipes = clone.GetPipes().ToArray();
            for (int i = 0; i < pipes.Length && i < clonePipes.Length; i++)
            {
                clonePipes[i].IsAnimated = pipes[i].IsAnimated;
            }
            clone.Address = Address;
            clone.ConnectSvAddress = ConnectSvAddress;
            clone.IsSeparateHBC = IsSeparateHBC;
            // The same dictionary instance is shared with the clone, not copied.
            clone.ConnectionAdrs = ConnectionAdrs;
            clone.ConnectionCheckMethod = ConnectionCheckMethod;
            return clone;
        }

        /// <summary>
        /// 動作データを表示する。各表示項目にはコンバージョンテーブルが示すデータを表示し、
        /// 表示パターン0（テーブルにない項目・マスクされた項目）は隠す
        /// </summary>
        public void ApplyOperationData(OperationDataContainer opeData)
        {
            var table = ConvTableManager.GetAllConvTable();
            foreach (var text in Children.OfType<acOpeDataText>())
            {
                var id = text.ItemID;
                var data = table.FindMatchData(id, opeData);
                // Visibility depends only on the item's conversion pattern, so an item can stay
                // visible with empty text.
                text.Visibility = ConvTableManager.GetConvPattern(id) == 0 ? Visibility.Collapsed : Visibility.Visible;
                // Text is blank when no data matched or the data is marked not displayable.
                text.Text = data != null && data.CanDisplay ? data.Value : "";
            }
        }

        public IEnumerable<acPipeBase> GetPipes()
        {
            // Only direct children are found; pipes nested inside other panels are not returned.
            return Children.OfType<acPipeBase>();
        }
    }
}
