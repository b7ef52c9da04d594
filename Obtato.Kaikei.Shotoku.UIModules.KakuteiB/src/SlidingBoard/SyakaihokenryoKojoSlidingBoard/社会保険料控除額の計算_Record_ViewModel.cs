/*
 * Holds one row of the social insurance deduction calculation: the insurance type, the premium
 * paid, and the portion not covered by year end adjustment. Each setter raises a property change
 * only when the value actually changes.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard {
    public class 社会保険料控除額の計算_Record_ViewModel : NotifyPropertyChangedObject {
        private string _社会保険の種類;
        public string 社会保険の種類 {
            get { return _社会保険の種類; }
            set {
                if( _社会保険の種類 == value )
                    return;
                _社会保険の種類 = value;

                OnPropertyChanged("社会保険の種類");
            }
        }
        private decimal? _支払保険料;
        public decimal? 支払保険料 {
            get { return _支払保険料; }
            set {
                if( _支払保険料 == value )
                    return;
                _支払保険料 = value;

                OnPropertyChanged("支払保険料");
            }
        }
        /// <summary>
        /// The portion outside year end adjustment is stored separately and is not derived from
        /// 支払保険料 here.
        /// </summary>
        private decimal? _うち年末調整等以外;
        public decimal? うち年末調整等以外 {
            get { return _うち年末調整等以外; }
            set {
                if( _うち年末調整等以外 == value )
                    return;
                _うち年末調整等以外 = value;

                OnPropertyChanged("うち年末調整等以外");
            }
        }
	}
}
