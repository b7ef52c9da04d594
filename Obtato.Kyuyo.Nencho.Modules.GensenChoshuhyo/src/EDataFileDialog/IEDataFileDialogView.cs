using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog
{
    /// <summary>
    /// 源泉徴収票の電算処理CSV出力ダイアログの View のインターフェイスです。
    /// </summary>
    public interface IEDataFileDialogView
    {
        /// <summary>
        /// View のインスタンスを初期化します
        /// </summary>
        void Initialize(IEDataFileDialogPresenter presenter);

        /// <summary>
        /// ダイアログ・ビューを表示します。
        /// </summary>
        /// <param name="ownerWindow">作成されるダイアログに所有される Window インスタンス</param>
        /// <returns>true：OKボタン、false：Cancelボタン、null：ダイアログをキャンセルで閉じた場合</returns>
        bool? ShowView(Window ownerWindow);
    }
}
