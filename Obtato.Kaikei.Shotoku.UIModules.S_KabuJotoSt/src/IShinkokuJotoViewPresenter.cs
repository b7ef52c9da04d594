/*
 * Presenter contract that exposes a Data.申告書B object for binding and is initialized with its
 * IShinkokuJotoView.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View
{
    public interface IShinkokuJotoViewPresenter
    {
        /// <summary>
        /// 連結クラスを取得する
        /// </summary>
        Data.申告書B BindData { get; }

        void Initialize(IShinkokuJotoView view);
    }
}
