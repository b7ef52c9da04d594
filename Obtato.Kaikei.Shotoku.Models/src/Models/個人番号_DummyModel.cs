/*
 * Supplies in-memory sample individual numbers in place of the settings model and the shared
 * cache, so that LoadMyNumber can fill a return without any stored values. Each Load override
 * first runs the base version, which writes through the overridden getters below. The spouse,
 * dependent and full-time employee overrides then also write the same values into the second-page
 * fields. Getters and setters work only on the private fields, and ClearMyNumber resets those
 * fields to blank entries.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models
{
	[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Unrestricted = true)]
	public class 個人番号_DummyModel : 個人番号_Model
	{
		private string _myNumber;
		private string _myNumberHaigusha;
		/// <summary>
		/// Both lists are read by position in the loaders, and ClearMyNumber refills them with ten
		/// and six blanks so those positions still exist.
		/// </summary>
		private List<string> _myNumberFuyoShinzoku;
		private List<string> _myNumberJigyoSenjusha;

		public 個人番号_DummyModel(I申告設定_Model shinkokuModel) : base(shinkokuModel)
		{
			_myNumber = "456789012346";
			_myNumberHaigusha = "123456789018";
			_myNumberFuyoShinzoku = new List<string>() { "000000000019", "000000000027", "000000000035", "000000000043", "000000000051", "000000000060", "000000000078", "000000000086", "000000000094", "000000000108" };
			_myNumberJigyoSenjusha = new List<string>() { "000000000213", "000000000221", "000000000230", "000000000248", "000000000256", "000000000264" };
		}

		protected override void LoadMyNumber個人番号(所得税申告書 data)
		{
			base.LoadMyNumber個人番号(data);
		}

		protected override void LoadMyNumber配偶者(所得税申告書 data)
		{
			base.LoadMyNumber配偶者(data);

			data.申告書B.Page2Main.AsV60().配偶者控除_個人番号.Value = GetMyNumberHaigusha();
		}

		protected override void LoadMyNumber扶養親族(所得税申告書 data)
		{
			base.LoadMyNumber扶養親族(data);

			var myNumbers = GetMyNumberFuyoShinzoku();

			var page2Main = data.申告書B.Page2Main.AsV60();
			var page2 = data.申告書B.Page2[0].AsV60();

			// Only the first four rows are filled, from list positions 0 to 3, and ElementAt
			// throws if the list holds fewer than four entries, as after SetMyNumberFuyoShinzoku
			// with a shorter sequence.
			for (int i = 0; i < 4; i++)
			{
				page2.扶養控除_V2[i].個人番号.Value = myNumbers.ElementAt(i);
			}
		}

		protected override void LoadMyNumber事業専従者(所得税申告書 data)
		{
			base.LoadMyNumber事業専従者(data);

			var myNumbers = GetMyNumberJigyoSenjusha();

			var page2 = data.申告書B.Page2Main.AsV60();

			// The entry rows and the print rows take numbers from the same list positions, so with
			// a totalDigits of 3 each set gets entries 0 to 2.
			for (int i = 0; i < page2.事業専従者_V2_totalDigits; i++)
			{
				page2.事業専従者_V2[i].個人番号.Value = myNumbers.ElementAt(i);
			}
			for (int i = 0; i < page2.事業専従者_印刷_V2_totalDigits; i++)
			{
				page2.事業専従者_印刷_V2[i].個人番号.Value = myNumbers.ElementAt(i);
			}
		}

		public override string GetMyNumber()
		{
			ThrowIfDisposed();
			return _myNumber;
		}

		public override void SetMyNumber(string bango)
		{
			ThrowIfDisposed();
			_myNumber = bango;
		}

		public override string GetMyNumberHaigusha()
		{
			ThrowIfDisposed();
			return _myNumberHaigusha;
		}

		public override void SetMyNumberHaigusha(string bango)
		{
			ThrowIfDisposed();
			_myNumberHaigusha = bango;
		}

		public override IEnumerable<string> GetMyNumberFuyoShinzoku()
		{
			ThrowIfDisposed();
			return _myNumberFuyoShinzoku;
		}

		public override void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos)
		{
			ThrowIfDisposed();
			// The list is cleared and refilled in place, so a sequence already returned by the
			// getter shows the new contents.
			_myNumberFuyoShinzoku.Clear();
			_myNumberFuyoShinzoku.AddRange(bangos);
		}

		public override IEnumerable<string> GetMyNumberJigyoSenjusha()
		{
			ThrowIfDisposed();
			return _myNumberJigyoSenjusha;
		}

		public override void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos)
		{
			ThrowIfDisposed();
			_myNumberJigyoSenjusha.Clear();
			_myNumberJigyoSenjusha.AddRange(bangos);
		}

		public override void ClearMyNumber()
		{
			ThrowIfDisposed();

			// The taxpayer's own number is not reset here; only the spouse and list values are.
			_myNumberHaigusha = string.Empty;
			_myNumberFuyoShinzoku.Clear();
			for (int i = 0; i <= 9; i++)
			{
				_myNumberFuyoShinzoku.Add(string.Empty);
			}
			_myNumberJigyoSenjusha.Clear();
			for (int i = 0; i <= 5; i++)
			{
				_myNumberJigyoSenjusha.Add(string.Empty);
			}
		}
	}
}
