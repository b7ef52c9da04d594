using System;
using System.Windows;
using System.Windows.Input;


namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// "ダミーフォーカス"マネージャ
    /// </summary>
    /// <remarks>
    /// 【機能】
    ///   デフォルトボタンを無効化したいときなどに使う。
    ///   ダイアログのTextBoxなどでEnter押下時にDefaultButton.Close()が効いてしまうことを回避する。
    /// 【使用方法】
    ///   using (new DummyFocusManager(this.CancelButton))
    ///   {
    ///       this.Close();
    ///   }
    /// 【仕組み】
    ///   ダミーのフォーカスを与えておき、オリジナルのフォーカスを記録しておく。
    ///   using文から抜けるときにオリジナルのフォーカスに返す。
    ///   プルダウン等の明示的にデフォルトボタンにフォーカスがある状態の場合に
    ///   ダミーフォーカス先がデフォルトボタンでないとオリジナルフォーカス状態が正しく復元されない。
    /// 【注意点】
    ///   ネストさせたときに動くように実装していないので単一でしか使用しないようにすること。
    /// </remarks>
    public class DummyFocusManager : IDisposable
    {
        /// <summary>
        /// Focus captured at construction. It is null when the main window has no focused element,
        /// and then Dispose restores nothing.
        /// </summary>
        private IInputElement orgFocusTarget;

        /// <summary>
        /// コンストラクタ(ダミーフォーカスの設定)
        /// </summary>
        /// <param name="dummyFocusTarget">ダミーフォーカス先</param>
        public DummyFocusManager(IInputElement dummyFocusTarget)
        {
            // 現在のフォーカスオブジェクト取得
            // 画面要素全体を参照しているのでウィンドウにフォーカス(Keyboard.FocusedElement参照)は不可
            orgFocusTarget = FocusManager.GetFocusedElement(Application.Current.MainWindow);

            // ダミーフォーカス設定
            if (dummyFocusTarget != null)
            {
                // A null target leaves focus where it is, but the original focus is still restored
                // on Dispose.
                dummyFocusTarget.Focus();
            }
        }

        /// <summary>
        /// Dispose時オリジナルのフォーカスをセットする
        /// </summary>
        public void Dispose()
        {
            if (orgFocusTarget != null)
            {
                // オリジナルのフォーカスにもどす
                orgFocusTarget.Focus();
            }
        }
    }
}
