using System.Windows;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// モジュールイベント
    /// </summary>
    public class ModuleEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="routedEvent">ルーティングイベント</param>
        /// <param name="module">モジュール情報</param>
        public ModuleEventArgs(RoutedEvent routedEvent, UpdateModuleInfo module)
            : base(routedEvent)
        {
            // Stored as given with no null check, so handlers of the routed event may receive a
            // null Module.
            Module = module;
        }

        /// <summary>
        /// モジュール情報
        /// </summary>
        public UpdateModuleInfo Module { get; private set; }
    }

    /// <summary>
    /// モジュールイベントを処理するメソッド
    /// </summary>
    public delegate void ModuleEventHandler(object sender, ModuleEventArgs e);

}
