/*
 * Splits medical-expense detail rows into page-sized groups for printing. The constructor reads a
 * clone of the 申告書B model and picks the self-medication or ordinary rows by 医療費の区分. It then passes
 * them to AddPage with that form's row limits. AddPage fills BindData, and IryouhiForm later turns
 * it into pages. 控除区分 and 次葉出力 record which form applies and whether the rows overflowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.IryouhiKojo;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi
{
	public class IryouhiPagePresenter : PagePresenter
	{
		public 医療費の控除区分 控除区分 { get; private set; }
		public bool 次葉出力 { get; private set; }

		public IryouhiPagePresenter( IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter ):
			base(container, eventAggregator)
		{
			BindData = new List<IryouhiPageData>();

			var ないブモデル = container.Resolve<所得税申告書_Model>();
			var clone_申告書B = (申告書B_Model)ないブモデル.Instance( typeof( 申告書B_Model ) );

			所得税申告書 clone = clone_申告書B.CloneForDialog( container.Resolve<所得税申告書_V2_0>() );

			var iryouhi = clone.申告書B.AsV20().Iryouhi.AsV70();

			// Over topPageRows, page one keeps topPageRows - 1 rows plus a total row for the rest.
			// For example, with limits 18 and 25 and 30 rows, page one has 17 rows plus the total.
			// The other 13 rows go on one continuation page padded to 25.
			Action<int, int, IEnumerable<申告書BIryouhi明細_V7_0>> AddPage = ( topPageRows, followingPageRows, source ) =>
			{
				if( source.Count() > topPageRows )
				{
					次葉出力 = true;

					var firstPageData = new IryouhiPageData( iryouhi );
					firstPageData.明細.AddRange( source.Take( topPageRows - 1 ) );

					var sumEntity = new 申告書BIryouhi明細_V7_0();
					sumEntity.医療を受けた人.Value = @"次葉合計";

					//	合計算出
					var 支払った医療費合計 = source.Skip( topPageRows - 1 ).Where( x => x.支払った医療費.HasValue );
					// The Count check leaves the total null when no spilled row has an amount.
					// Otherwise Sum over nullables would give 0.
					if( 支払った医療費合計.Count() == 0 ) sumEntity.支払った医療費 = null;
					else sumEntity.支払った医療費 = source.Skip( topPageRows - 1 ).Where( x => x.支払った医療費.HasValue ).Sum( x => x.支払った医療費 );

					var 左生命保険合計 = source.Skip( topPageRows - 1 ).Where( x => x.左のうち生命保険や社会保険などで補てんされる金額.HasValue );
					if( 左生命保険合計.Count() == 0 ) sumEntity.左のうち生命保険や社会保険などで補てんされる金額 = null;
					else sumEntity.左のうち生命保険や社会保険などで補てんされる金額 = source.Skip( topPageRows - 1 ).Where( x => x.左のうち生命保険や社会保険などで補てんされる金額.HasValue ).Sum( x => x.左のうち生命保険や社会保険などで補てんされる金額 );

					firstPageData.明細.Add( sumEntity );

					BindData.Add( firstPageData );

					// The loop starts at topPageRows - 1, the first row not on page one. Each
					// continuation page gets its own A and B totals and is padded to
					// followingPageRows.
					for( int i = topPageRows - 1; i < source.Count(); i += followingPageRows )
					{
						var pageData = new IryouhiPageData( iryouhi );
						pageData.明細.AddRange( source.Skip( i ).Take( followingPageRows ) );

						var 支払った医療費合計2 = pageData.明細.Where( x => x.支払った医療費.HasValue );
						if( 支払った医療費合計2.Count() == 0 ) pageData.A_合計_支払った医療費 = null;
						else pageData.A_合計_支払った医療費 = pageData.明細.Where( x => x.支払った医療費.HasValue ).Sum( x => x.支払った医療費 );

						var 左生命保険合計2 = pageData.明細.Where( x => x.左のうち生命保険や社会保険などで補てんされる金額.HasValue );
						if( 左生命保険合計2.Count() == 0 ) pageData.B_合計_左のうち生命保険や社会保険で補てんされる金額 = null;
						else pageData.B_合計_左のうち生命保険や社会保険で補てんされる金額 = pageData.明細.Where( x => x.左のうち生命保険や社会保険などで補てんされる金額.HasValue ).Sum( x => x.左のうち生命保険や社会保険などで補てんされる金額 );

						pageData.Fillup明細( followingPageRows );

						BindData.Add( pageData );
					}
				}
				else
				{
					// At or under the limit, all rows fit on one padded page. For example, exactly
					// 18 self-medication rows still give one page.
					var firstPageData = new IryouhiPageData( iryouhi );
					firstPageData.明細.AddRange( source );

					firstPageData.Fillup明細( topPageRows );

					BindData.Add( firstPageData );
				}
			};


			if( iryouhi.セルフメディケーション税制の適用を受ける )
			{
				控除区分 = 医療費の控除区分.セルフメディケーション;

				var selfMedicationView = iryouhi.明細_V7_0.Where( x => x.医療費の区分 == Data.Constants.医療費の区分.A_支出額が保険金などで補填される部分を超えない場合 );
				AddPage( 18, 25, selfMedicationView );

				if( 次葉出力 )
				{
					// The last row of page one is the total row added by AddPage. Here its 名称 is
					// also labelled.
					BindData.First().明細.Skip( BindData.First().明細.Count() - 1 ).First().名称 = @"次葉合計";
				}
			}
			else
			{
				控除区分 = 医療費の控除区分.医療費控除;

				var iryouhiKojoView = iryouhi.明細_V7_0.Where( x => x.医療費の区分 != Data.Constants.医療費の区分.A_支出額が保険金などで補填される部分を超えない場合 );
				AddPage( 16, 25, iryouhiKojoView );

				if( 次葉出力 )
				{
					BindData.First().明細.Skip( BindData.First().明細.Count() - 1 ).First().医療を受けた人.Value = @"次葉合計";
				}
			}
		}

		public List<IryouhiPageData> BindData { get; private set; }
	}
}
