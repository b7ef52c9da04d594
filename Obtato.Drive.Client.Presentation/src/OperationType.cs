using System;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// ファイルの動作を表す列挙型
    /// </summary>
    [Serializable]
    public enum OperationType : byte
    {
        /// <summary>
        /// 複製
        /// </summary>
        Copy = 1,
        /// <summary>
        /// ローカルからのドラッグを行う
        /// </summary>
        Upload = 2,
        /// <summary>
        /// ローカルへのドラッグを行う
        /// </summary>
        Download = 3
    }
}
