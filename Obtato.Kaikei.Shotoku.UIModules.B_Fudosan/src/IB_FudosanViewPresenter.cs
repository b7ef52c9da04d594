using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Data;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.Controls;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.Print.Util;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View
{
    /// <summary>
    /// 青色申告決算書不動産所得用ビュープレゼンターインターフェイス
    /// </summary>
    public interface IB_FudosanViewPresenter
    {
        /// <summary>
        /// 青色申告決算書フォーム１部のバインディングソース
        /// </summary>
        青色申告決算書_不動産所得用_V4_0 BindData { get; }

        /// <summary>
        /// ビューを初期化します。
        /// </summary>
        void Initialize(IB_FudosanView view);
    }
}
