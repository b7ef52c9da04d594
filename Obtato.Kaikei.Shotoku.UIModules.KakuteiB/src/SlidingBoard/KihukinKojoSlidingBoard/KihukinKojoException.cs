/*
 * Exception carrying a KihukinKojoError code plus the offending 寄附金受領証明書 item, property name and
 * 寄附金の種類.
 */
using System;
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard {
	[Serializable]
	internal class KihukinKojoException : ApplicationException {
		public KihukinKojoError Error {
			get;
			set;
		}

		public string 寄附金の種類 {
			get;
			set;
		}

		public Obtato.Kaikei.Shotoku.Data.寄附金受領証明書 InvalidItem {
			get;
			set;
		}

		public string InvalidProperty {
			get;
			set;
		}

		/// <summary>
		/// Sets no properties, so Error stays 明細件数超過 (value 0) unless assigned afterward.
		/// </summary>
		public KihukinKojoException() {}
	}
}
