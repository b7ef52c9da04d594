using System;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer
{
    /// <summary>
    /// 転換要請機能付き摺動式板コンテンツインタフェース
    /// </summary>
    public interface IRequestableContent : IBoardContent
    {
        /// <summary>
        /// 転換要求
        /// </summary>
        event EventHandler<CancelEventArgs> RequestSlideOut;
    }
}
