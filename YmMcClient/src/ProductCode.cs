/*
 * Maps an integer product id to a fixed descriptor that holds a display title, a display priority
 * and a pair of tab image URIs. FromID scans the static Collection in array order and returns the
 * first entry whose predicate accepts the id, after writing that id into the entry's Value. An id
 * that matches nothing, or whose check throws, gets the shared Dummy entry. The constructor is
 * private, so Collection and Dummy are the complete set of instances. Callers tell a real match
 * from Dummy by its empty Title and order entries by Priority.
 */
using System;
using System.Linq;

namespace Obtato.MessageCenter.Client
{
	/// <summary>
	/// 商品コード列挙型の代替クラス
	/// </summary>
	internal class ProductCode
	{
		/// <summary>
		/// IDに該当する商品コードオブジェクトを取得します。
		/// </summary>
		/// <param name="id">商品ID</param>
		/// <returns>商品オブジェクト</returns>
		/// <remarks>該当する商品が無い場合はTitle=string.Emptyなオブジェクトが返却されます。</remarks>
		public static ProductCode FromID(int id)
		{
			// Stays null unless a match is found, so the null check below is what selects Dummy.
			ProductCode code = null;
			try {
				// Any and First both evaluate the predicates in Collection order, so the first
				// matching entry wins. For example, 1206 gives 1206/1000 == 1 and 1206 % 10 == 6,
				// which selects the first entry, while 1200 has remainder 0 and selects the
				// second.
				if (Collection.Any(c => c.predicate(id))) {
					code = Collection.First(c => c.predicate(id));
					// The matched entry is a shared static instance, so this write replaces the
					// Value that any earlier lookup stored on it.
					code.Value = id;
					return code;
				}
			} catch {
			}
			// 存在しない商品IDが渡された場合は商品部分を空にしたダミーインスタンスを用意
			if (code == null) {
				// FromID never assigns Dummy's Value, so it stays at the int default of 0.
				code = Dummy;
			}
			return code;
		}

		/// <summary>
		/// Predicates use C# integer division, which truncates toward zero: 999 gives 0 and -1500
		/// gives -1, so neither matches any band. Only bands 1 and 3 (1000–1999 and 3000–3999) are
		/// split on whether the last digit is zero. Bands 2, 4 and 5 accept every id in the band,
		/// and the negative ids match only by exact equality.
		/// </summary>
		private static readonly ProductCode[] Collection = {
			new ProductCode(i => (i / 1000 == 1 && i % 10 > 0))
				{
					Title = "弥生会計",
					Priority = 20,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kaikei_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kaikei.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i / 1000 == 1 && i % 10 == 0))
				{
					Title = "やよいの青色申告",
					Priority = 21,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_KaikeiBlue_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_KaikeiBlue.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i / 1000 == 3 && i % 10 > 0))
				{
					Title = "弥生給与",
					Priority = 22,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kyuyo_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kyuyo.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i / 1000 == 3 && i % 10 == 0))
				{
					Title = "やよいの給与計算",
					Priority = 23,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_KyuyoBlue_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_KyuyoBlue.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i / 1000 == 2))
				{
					Title = "弥生販売",
					Priority = 24,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Hanbai_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Hanbai.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i / 1000 == 5))
				{
					Title = "やよいの見積・納品・請求書",
					Priority = 25,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Seikyu_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Seikyu.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i / 1000 == 4))
				{
					Title = "やよいの顧客管理",
					Priority = 26,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i == -8000))
				{
					Title = "弥生会計オンライン",
					Priority = 0,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i == -8010))
				{
					Title = "やよいの青色申告オンライン",
					Priority = 1,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i == -8020))
				{
					Title = "やよいの白色申告オンライン",
					Priority = 2,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i == -8030))
				{
					Title = "やよいの給与明細オンライン",
					Priority = 3,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i == -8040))
				{
					Title = "やよいの給与明細オンライン",
					Priority = 4,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i == -8050))
				{
					Title = "Misoca",
					Priority = 7,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku.png", UriKind.RelativeOrAbsolute)
				},
			new ProductCode(i => (i == -8060))
				{
					Title = "やよいの従業員オンライン",
					Priority = 6,
					SelectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku_r.png", UriKind.RelativeOrAbsolute),
					UnselectedTabImageSource = new Uri("/Images/mcProductTab_Kokyaku.png", UriKind.RelativeOrAbsolute)
				}
		};

		/// <summary>
		/// Priority 9999 is higher than any entry in Collection, so an unknown id sorts after all
		/// known ones when compared by Priority. Its predicate is null but is never called, because
		/// Dummy is not in Collection.
		/// </summary>
		private static readonly ProductCode Dummy = new ProductCode(null)
			{
				Title = string.Empty,
				Priority = 9999,
				SelectedTabImageSource = new Uri("/Images/mcProductTab_KaikeiBlue_r.png", UriKind.RelativeOrAbsolute),
				UnselectedTabImageSource = new Uri("/Images/mcProductTab_KaikeiBlue.png", UriKind.RelativeOrAbsolute)
			};

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		/// <param name="predicate">商品IDの条件を示すデリゲート</param>
		private ProductCode(Func<int, bool> predicate)
		{
			// Read only by FromID; every instance in Collection supplies a non-null predicate.
			this.predicate = predicate;
		}

		/// <summary>
		/// 商品IDを取得します
		/// </summary>
		public int Value { get; private set; }
		
		/// <summary>
		/// 商品名を示すタイトルを取得します
		/// </summary>
		public string Title { get; private set; }
		
		/// <summary>
		/// お知らせの表示の優先順位を示すプロパティです
		/// </summary>
		public int Priority { get; private set; }
		
		/// <summary>
		/// 選択状態のときのタブイメージのリソースURIです
		/// </summary>
		public Uri SelectedTabImageSource { get; private set; }
		
		/// <summary>
		/// 非選択状態のときのタブイメージのリソースURIです
		/// </summary>
		public Uri UnselectedTabImageSource { get; private set; }

		/// <summary>
		/// 商品IDを判定するデリゲート
		/// </summary>
		private Func<int, bool> predicate;
	}
}
