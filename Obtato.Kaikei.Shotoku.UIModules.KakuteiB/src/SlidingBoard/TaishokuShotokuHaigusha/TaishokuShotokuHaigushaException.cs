/*
 * Exception carrying the row index and field name of an input error, both set by whoever throws
 * it.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuHaigusha {
    using System;

    public class TaishokuShotokuHaigushaException : ApplicationException {

        public int ErrorRow {
            set;
            get;
        }

        public string ErrorField {
            set;
            get;
        }
    }
}
