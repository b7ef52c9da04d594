using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// 再検索が完了したときに発生するイベント
    /// </summary>
    /// <remarks>
    /// 画面でのF5押下時の動作を改善（再検索後のDataGridのフォーカスと列サイズを再検索前の状態にする）
    /// </remarks>
    /// <history>
    /// 2020/05/30 一覧画面でのF5押下時の動作を改善（再検索後のDataGridのフォーカスと列サイズを再検索前の状態にする） Ver.25.0.0(TGまで)
    /// </history>
    public class DataReloadedEvent : CompositePresentationEvent<string>
    {

    }
}
