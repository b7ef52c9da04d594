using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// WinForms側から利用するためのインターフェース
    /// </summary>
    [Guid("A339CEB0-9E85-4429-B956-B263DB14D309")]
    public interface ICheckMark
    {
        /// <summary>
        /// ユーザーコントロール生成
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        /// <param name="mainWnd">メインウィンドウのハンドル</param>
        /// <returns>ユーザーコントロールのハンドル</returns>
        nint CreateControl(nint parent, nint mainWnd);

        /// <summary>
        /// チェックマークの表示非表示を設定する
        /// </summary>
        /// <param name="isChecked">チェック有りかどうか</param>
        void SetCheckState(bool isChecked);
    }
}
