using System;

namespace Obtato.VoucherViewer.Files
{
    /// <summary>
    /// ウィンドウの配置情報 (IWindowSettings.Placement の型。保存する項目はそれを使う画面側にない)
    /// </summary>
    [Serializable]
    public class WindowPlaceMentDC
    {
    }
}
