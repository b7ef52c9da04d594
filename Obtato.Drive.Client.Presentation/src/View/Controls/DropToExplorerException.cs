using System;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// エクスプローラーへのドロップ(ファイルの取り出し)に失敗した
    /// </summary>
    [Serializable]
    public class DropToExplorerException : Exception
    {
        /// <summary>
        /// 失敗の内容
        /// </summary>
        public new string Message { get; set; }
    }
}
