/*
 * Holds one editable row of social insurance detail. Each setter stores the value and raises a
 * property change only when the value differs. IsEmpty lets callers recognise rows where nothing
 * was entered.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard {
	public class 社会保険料の明細_Record_ViewModel : NotifyPropertyChangedObject {
		/// <summary>
		/// New rows start as 年末調整等ではない, so an untouched row is not treated as declared in year end
		/// adjustment.
		/// </summary>
		public 社会保険料の明細_Record_ViewModel() {
			_年末調整等での申告					= 年末調整等での申告.年末調整等ではない;
		}
		private 年末調整等での申告 _年末調整等での申告;
		public 年末調整等での申告 年末調整等での申告 {
			get { return _年末調整等での申告; }
			set {
				// Returning on an equal value avoids raising a change notification when nothing
				// changed.
				if( _年末調整等での申告 == value )
					return;
				_年末調整等での申告 = value;

				OnPropertyChanged("年末調整等での申告");
			}
		}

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
		/// A row is empty only when the insurance type is null or "" and the premium has no value.
		/// A premium of 0 with no type still counts as not empty.
		/// </summary>
		public bool IsEmpty {
			get {
				if( string.IsNullOrEmpty( 社会保険の種類 ) )
					return !支払保険料.HasValue;

				return false;
			}
		}
	}
}
