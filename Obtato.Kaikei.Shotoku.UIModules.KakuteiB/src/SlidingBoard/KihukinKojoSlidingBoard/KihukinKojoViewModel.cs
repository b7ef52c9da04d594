/*
 * Holds an editable copy of a 寄附金情報 for the grid and keeps 寄附金合計 and 控除額 current as rows change.
 * The constructor copies the original's rows, pads to three, and hooks each added row's
 * PropertyChanged so any field edit reruns Sumup; removals rerun it too. Validate, HasChanges and
 * ApplyChanges all skip empty rows, and the original object is written only by ApplyChanges.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard
{
	public class KihukinKojoViewModel : 寄附金情報
	{
		//---Fields
		private 寄附金情報 _original;

		private decimal? _総所得金額;

		private decimal? _寄附金合計;
		private decimal? _控除額;

		private DateTime? _BOP;
		private DateTime? _EOP;
		private MinusSignType _minusSign;

		//---Constructors
		public KihukinKojoViewModel(寄附金情報 original, decimal? 総所得金額,
			DateTime? bop, DateTime? eop, MinusSignType minusSign)
		{
			// Subscribed before the rows are copied so copied and padded rows get the same hook;
			// adding a row does not call Sumup itself, and other collection actions are not
			// handled.
			証明書記載事項.CollectionChanged += (s, e) => {
				if (e.Action == NotifyCollectionChangedAction.Add) {
					foreach (寄附金受領証明書 n in e.NewItems) {
						n.PropertyChanged += (s1, e1) => {
							Sumup();
						};
					}
				} else if (e.Action == NotifyCollectionChangedAction.Remove) {
					Sumup();
				}
			};

			_original = original;

			提出省略 = original.提出省略;
			foreach (寄附金受領証明書 d in original.証明書記載事項) {
				証明書記載事項.Add(new 寄附金受領証明書 {
					種類 = d.種類,
					寄附年月日 = d.寄附年月日,
					所在地 = d.所在地,
					名称 = d.名称,
					金額 = d.金額,
				});
			}
			// Pads to at least three rows; an original with one row gains two blank rows of 種類
			// "特定".
			while (証明書記載事項.Count < 3) {
				証明書記載事項.Add(new 寄附金受領証明書 { 種類 = "特定" });
			}

			_総所得金額 = 総所得金額;
			BOP = bop;
			EOP = eop;
			MinusSign = minusSign;

			// Initial totals, since the handlers fire only on later changes.
			Sumup();
		}

		//---Methods
		private void Sumup()
		{
			// Totals stay null until some row has an amount; Sum skips null amounts, so amounts
			// 5000, null and 3000 give 8000.
			if (証明書記載事項.Any(x => x.金額 != null)) {
				寄附金合計 = 証明書記載事項.Sum(x => x.金額);
				控除額 = 寄附金控除Model.寄附金控除額(this, _総所得金額);
			} else {
				寄附金合計 = null;
				控除額 = null;
			}
		}

		//---Properties
		public decimal? 寄附金合計
		{
			get
			{
				return _寄附金合計;
			}
			set
			{
				// Equal values return early so bound views are not notified needlessly.
				if (_寄附金合計 == value) {
					return;
				}
				_寄附金合計 = value;
				OnPropertyChanged("寄附金合計");
			}
		}

		public decimal? 控除額
		{
			get
			{
				return _控除額;
			}
			set
			{
				if (value != _控除額) {
					_控除額 = value;
					OnPropertyChanged("控除額");
				}
			}
		}

		public DateTime? BOP
		{
			get
			{
				return _BOP;
			}
			set
			{
				if (value != _BOP) {
					_BOP = value;
					OnPropertyChanged("BOP");
				}
			}
		}

		public DateTime? EOP
		{
			get
			{
				return _EOP;
			}
			set
			{
				if (value != _EOP) {
					_EOP = value;
					OnPropertyChanged("EOP");
				}
			}
		}

		public MinusSignType MinusSign
		{
			get
			{
				return _minusSign;
			}
			set
			{
				if (_minusSign == value) {
					return;
				}
				_minusSign = value;
				OnPropertyChanged("MinusSign");
			}
		}

		//---Methods
		public void Validate()
		{
			// Only the first failing field of the first non-empty row is reported, in the order
			// checked here; the names thrown must match those the view maps to columns.
			foreach (寄附金受領証明書 form in 証明書記載事項) {
				if (form.IsEmpty()) {
					continue;
				}
				// 種類 and 寄附年月日 are required only when 提出省略 is set; 所在地, 名称 and 金額 are required in
				// every non-empty row.
				if (提出省略 && string.IsNullOrEmpty(form.種類)) {
					throw new KihukinKojoInputValidationException { InvalidItem = form, InvalidProperty = "種類" };
				}
				if (提出省略 && form.寄附年月日 == null) {
					throw new KihukinKojoInputValidationException { InvalidItem = form, InvalidProperty = "寄附年月日" };
				}
				if (string.IsNullOrEmpty(form.所在地)) {
					throw new KihukinKojoInputValidationException { InvalidItem = form, InvalidProperty = "所在地" };
				}
				if (string.IsNullOrEmpty(form.名称)) {
					throw new KihukinKojoInputValidationException { InvalidItem = form, InvalidProperty = "名称" };
				}
				if (form.金額 == null) {
					throw new KihukinKojoInputValidationException { InvalidItem = form, InvalidProperty = "金額" };
				}
			}
		}

		public bool HasChanges()
		{
			// Compares non-empty rows with the original by position: padding is ignored, but
			// reordering, an added or removed row, or any changed field counts as a change.
			List<寄附金受領証明書> forms = 証明書記載事項.Where(x => !x.IsEmpty()).ToList();
			var originalForms = _original.証明書記載事項;
			if (forms.Count != originalForms.Count) {
				return true;
			}
			for (int i = 0; i < forms.Count(); i++) {
				if (forms[i].種類 != originalForms[i].種類) {
					return true;
				}
				if (forms[i].寄附年月日 != originalForms[i].寄附年月日) {
					return true;
				}
				if (forms[i].所在地 != originalForms[i].所在地) {
					return true;
				}
				if (forms[i].名称 != originalForms[i].名称) {
					return true;
				}
				if (forms[i].金額 != originalForms[i].金額) {
					return true;
				}
			}
			return false;
		}

		//---更新
		/// <summary>
		/// 寄附金受領証明書の記載事項に空行が含まれないようにして
		/// </summary>
		public void ApplyChanges()
		{
			_original.提出省略 = 提出省略;
			// The original list is rebuilt from fresh copies, so later grid edits do not reach
			// _original until the next ApplyChanges, and HasChanges then compares against these
			// saved rows.
			_original.証明書記載事項.Clear();
			foreach (寄附金受領証明書 form in 証明書記載事項) {
				if (form.IsEmpty()) {
					continue;
				}
				_original.証明書記載事項.Add(new 寄附金受領証明書 {
					種類 = form.種類,
					寄附年月日 = form.寄附年月日,
					所在地 = form.所在地,
					名称 = form.名称,
					金額 = form.金額,
				});
			}
		}
	}

	/// <summary>
	/// Carries the row and property name of the first failed check to the view, which uses
	/// InvalidProperty to pick a column.
	/// </summary>
	[Serializable]
	class KihukinKojoInputValidationException : ApplicationException
	{
		//---Properties
		public string 寄附金の種類 { get; set; }

		public 寄附金受領証明書 InvalidItem { get; set; }
		public string InvalidProperty { get; set; }
	}
}
