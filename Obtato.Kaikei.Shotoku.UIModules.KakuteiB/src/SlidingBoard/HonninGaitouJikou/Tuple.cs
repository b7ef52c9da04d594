/*
 * Pairs a Key with a display string that falls back to Key.ToString() until Value is set; the
 * three subclasses fix Key to specific data types.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    public class Tuple<T>
    {
        public T Key { get; set; }
        /// <summary>
        /// Setting Value back to null restores the Key.ToString() fallback.
        /// </summary>
        private string _value = null;

        public string Value
        {
            get { return _value==null?Key.ToString():_value; }
            set { _value = value; }
        }
    }

    public class 控除区分Item:Tuple<寡婦ひとり親控除区分>
    {
    }

    public class 寡婦要因区分Item:Tuple<申告書B_ダイアログ本人該当事項等本人該当事項要因>
    {
    }

    public class ひとり親要因区分Item : Tuple<ひとり親控除要因区分>
    {
    }

}
