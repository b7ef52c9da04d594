using System.ComponentModel;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// e-Tax 申告データ書き出しインタフェースの拡張インタフェース
    /// </summary>
    public interface IEtaxOutput2 : IEtaxOutput
    {
        /// <summary>
        /// e-Tax データ出力を、別スレッドで処理します
        /// </summary>
        /// <param name="dstPath">出力先ファイルパス</param>
        void EtaxOutputAsync(string dstPath);

        /// <summary>
        /// e-Tax データ出力の処理が完了した場合に発生します
        /// </summary>
        event AsyncCompletedEventHandler EtaxOutputCompleted;
    }
}
