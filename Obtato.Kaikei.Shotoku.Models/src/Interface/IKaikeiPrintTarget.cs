using Obtato.CommonApp.Print.Window;

namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>会計用の印刷対象インタフェース</summary>
    public interface IKaikeiPrintTarget : IPrintTarget
    {
        /// <summary>画面名</summary>
        string ScreenName { get; }

        /// <summary>控えを印刷するか</summary>
        bool Hikae { get; set; }
    }
}
