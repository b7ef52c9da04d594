using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.KantanTorihiki.View
{
    /// <summary>
    /// 取引日の入力ボックス
    /// </summary>
    public class TorihikiDateBox : DateBox
    {
        /// <summary>
        /// 日付を入力中（入力ボックスにフォーカスがある）とき真
        /// </summary>
        public bool IsActive
        {
            get { return IsKeyboardFocusWithin; }
        }
    }
}
