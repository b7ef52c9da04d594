/*
 * Logging contract for unit tests, kept out of COM, with plain and format-string debug output.
 */
namespace Obtato.Kaikei.Plugin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 単体テスト用のログ出力インターフェイスです。
    /// </summary>
    [ComVisible(false)]
    public interface IUnitTestLogger
    {
        void DebugFormat(string fmt, params object[] args);

        void Debug(string message);
    }
}
