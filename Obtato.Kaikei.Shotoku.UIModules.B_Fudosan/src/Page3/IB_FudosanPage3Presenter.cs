using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3
{
    /// <summary>
    /// 青色申告決算書フォーム３部のプレゼンターインターフェイス
    /// </summary>
    public interface IB_FudosanPage3Presenter
    {
        IB_FudosanPage3 Page { get; set; }

        void PublishShosaiOpenEvent(IInputElement element);

        void PublishShosaiCloseRequestEvent();
    }
}
