/*
 * Moves individual numbers between a settings model, a shared cache and a tax return object, and
 * reports whether any of those numbers will appear in printed or e-Tax output. LoadMyNumber
 * records the e-Tax flag and then runs five virtual loaders in turn, each of which reads through
 * the virtual getters. Those getters read the settings model when the flag is set or the parent
 * process is new enough, and the cache otherwise, while the setters write to both. The IsPrinted
 * and HasMyNumber checks inspect the return's page fields, some of them gated by OCR print
 * options. Factory returns the in-memory sample subclass when test mode is on.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using System.Security;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.Models
{
	[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Unrestricted = true)]
	public class 個人番号_Model : I個人番号_Model, IDisposable
	{
		/// <summary>
		/// Set by Dispose and checked by ThrowIfDisposed; nothing is released, so disposal only
		/// blocks further calls.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Recorded by LoadMyNumber and read by the version properties, and false until the first
		/// LoadMyNumber call, so before that the choice of source rests on the parent version
		/// check.
		/// </summary>
		private bool _isEtax;

		public I申告設定_Model 申告設定_Model { get; set; }
		public 個人番号_Model(I申告設定_Model shinkokuModel)
		{
			申告設定_Model = shinkokuModel;
		}

		#region IDisposable
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		protected void ThrowIfDisposed()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(this.GetType().ToString());
			}
		}
		#endregion

		#region パブリック メソッド
		//申告書データに個人番号を読み込む
		public void LoadMyNumber(所得税申告書 data, bool isEtax)
		{
			ThrowIfDisposed();
			// This must be stored before the loaders run, because each getter they call picks its
			// source from this flag.
			_isEtax = isEtax;

			LoadMyNumber個人番号(data);
			LoadMyNumber配偶者(data);
			LoadMyNumber扶養親族(data);
			LoadMyNumber事業専従者(data);
			LoadMyNumber退職所得のある配偶者親族(data);
		}

		protected virtual void LoadMyNumber個人番号(所得税申告書 data)
		{
			ThrowIfDisposed();

			data.申告書B.Page1.AsV60().個人番号.Value = GetMyNumber();
		}

		protected virtual void LoadMyNumber配偶者(所得税申告書 data)
		{
			ThrowIfDisposed();

			var activeCondition = data.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;
			// Spouse data older than the V3.0 dialog type is left unwritten.
			if (activeCondition.配偶者 as 申告書B_ダイアログ本人該当事項等配偶者_V3_0 != null)
			{
				activeCondition.配偶者.AsV30().個人番号.Value = GetMyNumberHaigusha();
			}
		}

		protected virtual void LoadMyNumber扶養親族(所得税申告書 data)
		{
			ThrowIfDisposed();

			var myNumbers = GetMyNumberFuyoShinzoku();

			var activeCondition = data.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;
			// Only the first slot's type is tested, and the loop then converts every slot with
			// AsV30 and takes the list entry at the same position, so ElementAt throws if the list
			// is shorter than the slot array.
			if (activeCondition.扶養親族_V2_0[0] as 申告書B_ダイアログ本人該当事項等扶養親族_V3_0 != null)
			{
				var counter = 0;
				foreach (申告書B_ダイアログ本人該当事項等扶養親族_V2_0 t in activeCondition.扶養親族_V2_0)
				{
					t.AsV30().個人番号.Value = myNumbers.ElementAt(counter);
					counter++;
				}
			}
		}

		protected virtual void LoadMyNumber事業専従者(所得税申告書 data)
		{
			ThrowIfDisposed();

			var myNumbers = GetMyNumberJigyoSenjusha();

			var item = data.申告書B.申告書B_スライディングボード.事業専従者 as 申告書B_ダイアログ事業専従者_V4_0;
			if (item != null)
			{
				var activeV40 = item.AsV40();
				// As with dependents, the first breakdown entry's type decides for all entries,
				// and the entries take list positions in order.
				if (activeV40.専従者給与内訳[0] as 申告書B_ダイアログ事業専従者専従者給与内訳_V4_0 != null)
				{
					var counter = 0;
					foreach (申告書B_ダイアログ事業専従者専従者給与内訳 s in activeV40.専従者給与内訳)
					{
						s.AsV40().個人番号.Value = myNumbers.ElementAt(counter);
						counter++;
					}
				}
			}
		}

		protected virtual void LoadMyNumber退職所得のある配偶者親族(所得税申告書 data)
		{
			ThrowIfDisposed();

			var myNumbers = GetMyNumberTaishokusha().ToList();
			var item = data.申告書B.AsV110().退職所得配偶者情報;
			if (item != null)
			{
				// Position i is matched to the detail whose Index equals i, not to the i-th
				// detail: with three numbers and details indexed 0 and 2 only, the number at
				// position 1 is skipped.
				for (int i = 0; i < myNumbers.Count(); i++)
				{
					var sub = item.退職所得配偶者明細.FirstOrDefault(x => x.Index == i);
					if (sub != null)
					{
						sub.個人番号 = myNumbers[i];
					}
				}
			}
		}

		public virtual void Set個人番号出力状況(所得税申告書 data)
		{
			// The status is computed from the return data and is then stored only if
			// SetMyNumberOutputStatus's version condition holds.
			SetMyNumberOutputStatus(HasMyNumberOutputToETax(data));
		}

		public virtual string GetMyNumber()
		{
			ThrowIfDisposed();
			return 申告設定_Model.GetMyNumber();
		}

		public virtual void SetMyNumber(string bango)
		{
			ThrowIfDisposed();
			申告設定_Model.SetMyNumber(bango);
		}

		/// <summary>
		/// True for e-Tax or when the parent process is version 23.1 or later, and it decides
		/// whether the number getters read the settings model or the shared cache.
		/// </summary>
		private bool isKaikeiMyNumber
		{
			get
			{
				if (_isEtax)
				{
					return true;
				}
				return this.isKaikeiVersionAfter(23, 1);
			}
		}

		public virtual string GetMyNumberHaigusha()
		{
			ThrowIfDisposed();
			if (this.isKaikeiMyNumber)
			{
				return 申告設定_Model.GetMyNumberHaigusha();
			}
			else
			{
				return KojinBangoCacher.Instatnce.Haigusha;
			}
		}

		public virtual void SetMyNumberHaigusha(string bango)
		{
			ThrowIfDisposed();
			申告設定_Model.SetMyNumberHaigusha(bango);
			// Writing to both stores lets a later read find the value whichever source
			// isKaikeiMyNumber selects.
			KojinBangoCacher.Instatnce.Haigusha = bango;
		}

		public virtual IEnumerable<string> GetMyNumberFuyoShinzoku()
		{
			ThrowIfDisposed();
			if (this.isKaikeiMyNumber)
			{
				return 申告設定_Model.GetMyNumberFuyoShinzoku();
			}
			else
			{
				return KojinBangoCacher.Instatnce.FuyoShinzoku;
			}
		}

		public virtual void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos)
		{
			ThrowIfDisposed();
			申告設定_Model.SetMyNumberFuyoShinzoku(bangos);
			KojinBangoCacher.Instatnce.FuyoShinzoku.Clear();
			KojinBangoCacher.Instatnce.FuyoShinzoku.AddRange(bangos);
		}

		public virtual IEnumerable<string> GetMyNumberJigyoSenjusha()
		{
			ThrowIfDisposed();
			if (this.isKaikeiMyNumber)
			{
				return 申告設定_Model.GetMyNumberJigyoSenjusha();
			}
			else
			{
				return KojinBangoCacher.Instatnce.JigyoSenjusha;
			}
		}

		public virtual void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos)
		{
			ThrowIfDisposed();
			申告設定_Model.SetMyNumberJigyoSenjusha(bangos);
			KojinBangoCacher.Instatnce.JigyoSenjusha.Clear();
			KojinBangoCacher.Instatnce.JigyoSenjusha.AddRange(bangos);
		}

		public virtual IEnumerable<string> GetMyNumberTaishokusha()
		{
			ThrowIfDisposed();
			if (this.isKaikeiMyNumber)
			{
				return 申告設定_Model.GetMyNumberTaishokusha();
			}
			return KojinBangoCacher.Instatnce.Taishokusha;
		}

		public virtual void SetMyNumberTaishokusha(IEnumerable<string> bangos)
		{
			ThrowIfDisposed();
			申告設定_Model.SetMyNumberTaishokusha(bangos);
			KojinBangoCacher.Instatnce.Taishokusha.Clear();
			KojinBangoCacher.Instatnce.Taishokusha.AddRange(bangos);
		}

		public virtual void SetMyNumberOutputStatus(bool hasOutput)
		{
			ThrowIfDisposed();
			if (this.isKaikeiUchiwakeShoryaku)
			{
				申告設定_Model.SetMyNumberOutputStatus(hasOutput);
			}
		}

		/// <summary>
		/// Same pattern as isKaikeiMyNumber with a 26.1 threshold, and it gates whether the output
		/// status is saved.
		/// </summary>
		private bool isKaikeiUchiwakeShoryaku
		{
			get
			{
				if (_isEtax)
				{
					return true;
				}
				return this.isKaikeiVersionAfter(26, 1);
			}
		}

		// 指定されたバージョン以降かを判定する。
		private bool isKaikeiVersionAfter(int majorVer, int minorVer)
		{
			// The parent process comes from an application property, and its main module's file
			// version is compared.
			var parentProcessObj = System.Windows.Application.Current.Properties["DependParent"] as System.Diagnostics.Process;
			var fileVerInfo = parentProcessObj.MainModule.FileVersionInfo;

			// The major part decides first and the minor part only breaks ties: for threshold
			// 23.1, version 24.0 passes, 23.1 passes and 23.0 fails.
			if (fileVerInfo.FileMajorPart > majorVer || (fileVerInfo.FileMajorPart == majorVer && fileVerInfo.FileMinorPart >= minorVer))
			{
				return true;
			}

			return false;
		}

		public virtual void ClearMyNumber()
		{
			ThrowIfDisposed();
			// Only the shared cache is cleared; values held by the settings model stay.
			KojinBangoCacher.Instatnce.Clear();
		}

		private bool 個人番号が入力されているか(個人番号Type mynumber)
		{
			// A missing field and an empty value both count as not entered.
			if (mynumber != null && !string.IsNullOrEmpty(mynumber.Value))
			{
				return true;
			}

			return false;
		}

		private bool Check配偶者個人番号(bool check, 申告書BPage2 page2)
		{
			if (!check)
			{
				return false;
			}

			return 個人番号が入力されているか(page2.AsV60().配偶者控除_個人番号);
		}

		private bool Check扶養親族個人番号(bool check, 申告書BPage2 page2)
		{
			if (!check)
			{
				return false;
			}

			// Only the first four dependent rows of page two are examined.
			for (int i = 0; i < 4; i++)
			{
				var item = page2.AsV60().扶養控除_V2[i];
				if (item != null && 個人番号が入力されているか(item.個人番号))
				{
					return true;
				}
			}

			return false;
		}

		private bool Check事業専従者個人番号(bool check, 申告書BPage2 page2)
		{
			if (!check)
			{
				return false;
			}

			for (int i = 0; i < page2.AsV60().事業専従者_V2_totalDigits; i++)
			{
				var item = page2.AsV60().事業専従者_V2[i];
				if (item != null && 個人番号が入力されているか(item.個人番号))
				{
					return true;
				}
			}

			return false;
		}

		private bool 第二表退職所得者の個人番号が出力されたか(bool isOcrFormat, 申告書BPage2_V11 page2)
		{
			// With OCR printing, the retirement-income section counts only when its print option
			// is on.
			if (isOcrFormat && !page2.OCR印刷オプション_V2.AsV110().退職所得のある配偶者親族)
			{
				return false;
			}

			// Exactly one entry is required, so zero or several entries give false even when
			// numbers are filled in.
			if (page2.退職所得のある配偶者親族.Count() != 1)
			{
				return false;
			}

			if (string.IsNullOrEmpty(page2.退職所得のある配偶者親族.First().個人番号))
			{
				return false;
			}

			return true;
		}

		public bool IsPrintedMyNumberPage1(所得税申告書 data, bool printOCR)
		{
			ThrowIfDisposed();
			bool check = true;

			var page1 = data.申告書B.Page1.AsV60();

			if (printOCR)
			{
				check = page1.OCR印刷オプション_V2.個人番号;
			}

			return check && 個人番号が入力されているか(page1.個人番号);
		}

		public bool IsPrintedMyNumberPage2(所得税申告書 data, bool printOCR)
		{
			ThrowIfDisposed();
			var page2 = data.申告書B.Page2Main.AsV110();

			// check1 stays true, so the spouse number is checked in both print modes, and the OCR
			// options gate only dependents and full-time employees.
			bool check1 = true;
			bool check2 = true;
			bool check3 = true;

			if (printOCR)
			{
				var opt = page2.OCR印刷オプション_V2.AsV110();
				check2 = opt.扶養控除の内訳;
				check3 = opt.事業専従者の内訳;
			}

			// The checks run in order and the first hit returns true, with the retirement-income
			// check last.
			if (this.Check配偶者個人番号(check1, page2))
			{
				return true;
			}

			if (this.Check扶養親族個人番号(check2, page2))
			{
				return true;
			}

			if (this.Check事業専従者個人番号(check3, page2))
			{
				return true;
			}

			if (this.第二表退職所得者の個人番号が出力されたか(printOCR, page2))
			{
				return true;
			}

			return false;
		}

		public bool IsPrintedMyNumberFuyouShinzoku(所得税申告書 data, bool printOCR)
		{
			ThrowIfDisposed();
			var 扶養親族一覧 = 第二表_項目複写Model.Get転記対象親族(data.申告書B.AsV20()).ToList();

			foreach (var item in 扶養親族一覧)
			{
				// Relatives whose 調整 is 申告対象外 are skipped even when a number is entered.
				if (item.AsV90().調整 != 配偶者扶養親族調整区分.申告対象外 && 個人番号が入力されているか(item.AsV30().個人番号))
				{
					return true;
				}
			}

			return false;
		}

		public bool IsPrintedMyNumberSengyoSenjuUchiwake(所得税申告書 data, bool printOCR)
		{
			ThrowIfDisposed();
			var page2 = data.申告書B.Page2Main.AsV60();

			for (int i = 0; i < page2.事業専従者_印刷_V2_totalDigits; i++)
			{
				var item = page2.事業専従者_印刷_V2[i];
				if (item != null && 個人番号が入力されているか(item.個人番号))
				{
					return true;
				}
			}

			return false;
		}

		public bool IsMyNumberOnTaishokuShotokuHaigushaPrinted(申告書BPage2_V11 data)
		{
			foreach (var item in data.退職所得のある配偶者親族)
			{
				if (!string.IsNullOrEmpty(item.個人番号))
				{
					return true;
				}
			}

			return false;
		}

		public bool HasMyNumberOutputToETax(所得税申告書 data)
		{
			ThrowIfDisposed();
			var page1 = data.申告書B.Page1.AsV60();

			// Unlike the print checks, no OCR options apply here and the retirement-income section
			// is not examined.
			if (個人番号が入力されているか(page1.個人番号))
			{
				return true;
			}

			var page2 = data.申告書B.Page2Main.AsV60();

			bool check1 = true;
			bool check2 = true;
			bool check3 = true;

			if (this.Check配偶者個人番号(check1, page2))
			{
				return true;
			}

			if (this.Check扶養親族個人番号(check2, page2))
			{
				return true;
			}

			if (this.Check事業専従者個人番号(check3, page2))
			{
				return true;
			}

			return false;
		}

		public static void Clone保存データ(所得税申告書 dstData, 所得税申告書 srcData)
		{
			// Each part is copied only when both returns hold the versioned type, so with mixed
			// versions that part of the destination is left untouched.
			if (dstData.申告書B.Page1 as 申告書BPage1_V6_0 != null && srcData.申告書B.Page1 as 申告書BPage1_V6_0 != null)
			{
				dstData.申告書B.Page1.AsV60().個人番号.Value = srcData.申告書B.Page1.AsV60().個人番号.Value;
			}

			var srcSub = srcData.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;
			var dstSub = dstData.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;

			if (dstSub.配偶者 as 申告書B_ダイアログ本人該当事項等配偶者_V3_0 != null && srcSub.配偶者 as 申告書B_ダイアログ本人該当事項等配偶者_V3_0 != null)
			{
				dstSub.配偶者.AsV30().個人番号.Value = srcSub.配偶者.AsV30().個人番号.Value;
			}

			if (dstSub.扶養親族_V2_0[0] as 申告書B_ダイアログ本人該当事項等扶養親族_V3_0 != null && srcSub.扶養親族_V2_0[0] as 申告書B_ダイアログ本人該当事項等扶養親族_V3_0 != null)
			{
				// Dependent slots are copied by a fixed count of ten in both returns.
				for (int i = 0; i < 10; i++)
				{
					dstSub.扶養親族_V2_0[i].AsV30().個人番号.Value = srcSub.扶養親族_V2_0[i].AsV30().個人番号.Value;
				}
			}

			var srcSengyo = ((申告書B_ダイアログ)srcData.申告書B.申告書B_スライディングボード).事業専従者;
			var dstSengyo = ((申告書B_ダイアログ)dstData.申告書B.申告書B_スライディングボード).事業専従者;
			if (dstSengyo is 申告書B_ダイアログ事業専従者_V4_0 && srcSengyo is 申告書B_ダイアログ事業専従者_V4_0)
			{
				var srcSubV40 = srcSengyo.AsV40();
				var dstSubV40 = dstSengyo.AsV40();

				if (dstSubV40.専従者給与内訳[0] as 申告書B_ダイアログ事業専従者専従者給与内訳_V4_0 != null && srcSubV40.専従者給与内訳[0] as 申告書B_ダイアログ事業専従者専従者給与内訳_V4_0 != null)
				{
					// The loop bound comes from the source, so the destination must have at least
					// as many breakdown entries.
					for (int i = 0; i < srcSubV40.専従者給与内訳_V4_0_totalDigits; i++)
					{
						dstSubV40.専従者給与内訳[i].AsV40().個人番号.Value = srcSubV40.専従者給与内訳[i].AsV40().個人番号.Value;
					}
				}
			}
		}

		public static 個人番号_Model Factory(I申告設定_Model shinkokuModel)
		{
			// In test mode the subclass that serves in-memory sample numbers is returned instead.
			if (DummyDataHelper.IsTestMode())
			{
				return new 個人番号_DummyModel(shinkokuModel);
			}
			else
			{
				return new 個人番号_Model(shinkokuModel);
			}
		}
		#endregion
	}
}
