/*
 * Drives the real-estate 収支内訳書 through a service proxy that the constructor sets up with
 * InitializeProxy. Data goes to the proxy through UpdateChohyoData and comes back from
 * LoadChohyoData or SumUpInternalKaikei as a separate 所得税申告書. Only the 収支内訳書_不動産所得用, 表示設定 and
 * 控除額設定 parts of that result are copied into the caller's object with DataCopyUtility.Copy.
 * SumUpInternalPlugin then computes the list totals and difference fields locally, and an optional
 * KessanshoDataCheck checks the result. Most public methods call ThrowIfDisposed first.
 */
using System;
using System.Collections.ObjectModel;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.DataCopy;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
	/// <summary>
	/// 収支内訳書不動産所得用のモデル
	/// </summary>
	public class 収支内訳書_不動産所得用_Model : KessanshoModelBase, IShinkokuModel
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="container">アダプターコンテナ</param>
		public 収支内訳書_不動産所得用_Model( KessanshoAdapterContainer container )
			: base( container )
		{
			// Runs InitializeProxy during construction so that proxy is ready before any other
			// member uses it.
			this.InitializeProxy();
		}

		/// <summary>
		/// プロキシクラスの初期化
		/// </summary>
		public override void InitializeProxy()
		{
			this.InitializeProxy<KessanshoServiceProxy_WFudosan, KessanshoServiceProxy_WFudosanSub>();
		}

		/// <summary>
		/// 集計を行う
		/// </summary>
		public void SumUpExternal( ref 所得税申告書 data )
		{
			// Treats the call as non-e-Tax by passing false.
			this.SumUpExternal( ref data, false );
		}

		/// <summary>
		/// 集計を行う
		/// </summary>
		/// <param name="data">申告書のデータ。</param>
		/// <param name="isEtax">e-taxフラグ</param>
		public void SumUpExternal( ref 所得税申告書 data, Boolean isEtax )
		{
			this.ThrowIfDisposed();

			// The order matters. The proxy first receives the current data and recalculates with
			// SumUp. LoadChohyoData then overwrites the form parts of data with the proxy's
			// result, and only after that do the local totals in SumUpInternalPlugin read Page1[0]
			// and Page2[0].
			this.UpdateChohyoData( data );
			proxy.SumUp();
			this.LoadChohyoData( ref data, isEtax );
			this.SumUpInternalKaikei( data );
			this.SumUpInternalPlugin( data );

			// The check is optional. Print-error checking also needs 帳票エラー情報, which is handed to
			// the checker before 印刷エラーのチェック runs.
			if( KessanshoDataCheck != null )
			{
				KessanshoDataCheck.内訳金額のチェック( data.収支内訳書_不動産所得用 );
				if( this.帳票エラー情報 != null )
				{
					KessanshoDataCheck.帳票エラー情報 = this.帳票エラー情報;
					KessanshoDataCheck.印刷エラーのチェック();
				}
			}
		}

		/// <summary>
		/// 集計を行う
		/// </summary>
		/// <param name="data">申告書のデータ。</param>
		public void SumUp( ref 所得税申告書 data )
		{
			// Unlike SumUpExternal, this skips proxy.SumUp and the reload, so only the internal
			// and local totals are refreshed.
			this.ThrowIfDisposed();

			this.UpdateChohyoData( data );
			this.SumUpInternalKaikei( data );
			this.SumUpInternalPlugin( data );

			if( KessanshoDataCheck != null )
			{
				KessanshoDataCheck.内訳金額のチェック( data.収支内訳書_不動産所得用 );
				if( this.帳票エラー情報 != null )
				{
					KessanshoDataCheck.帳票エラー情報 = this.帳票エラー情報;
					KessanshoDataCheck.印刷エラーのチェック();
				}
			}
		}


		private void SumUpInternalPlugin( 所得税申告書 data )
		{
			this.ThrowIfDisposed();

			var page1Data = data.収支内訳書_不動産所得用.Page1[0];
			var page2Data = data.収支内訳書_不動産所得用.Page2[0];

			//借入金利子(計)
			Amount 借入金利子_計 = null;
			// The total starts as null and grows through Amount's + operator, so with no rows the
			// stored 計 is null rather than zero.
			foreach( var record in page2Data.借入金利子 )
			{
				借入金利子_計 += record.必要経費算入額;
			}
			page2Data.借入金利子_計 = 借入金利子_計;

			//修繕費(計)
			Amount 修繕費_計 = null;
			foreach( var record in page2Data.修繕費 )
			{
				修繕費_計 += record.必要経費算入額;
			}
			page2Data.修繕費_計 = 修繕費_計;

			#region 一致／超過／不足チェック計算

			// Each call compares a 損益金額 line with its matching list total. The First and Second
			// parts of the result feed the comparison and difference fields set below.
			var _損益金額_01 = KessanshoModelBase.差額計算_一致( page1Data.損益金額_01, page1Data.年額_計 );
			var _損益金額_02 = KessanshoModelBase.差額計算_一致( page1Data.損益金額_02, page1Data.礼金_計 );
			var _損益金額_03 = KessanshoModelBase.差額計算_一致( page1Data.損益金額_03, page1Data.その他_計 );
			var _損益金額_06 = KessanshoModelBase.差額計算_一致( page1Data.損益金額_06, page1Data.給料賃金_合計_計 );
			var _損益金額_07 = KessanshoModelBase.差額計算_一致( page1Data.損益金額_07, page2Data.固定資産_必要経費算入額_計 );
			var _損益金額_09 = KessanshoModelBase.差額計算_一致( page1Data.損益金額_09, page2Data.地代家賃_計 );
			// Interest is the only line that uses 差額計算_超過 instead of 差額計算_一致.
			var _損益金額_10 = KessanshoModelBase.差額計算_超過( page1Data.損益金額_10, page2Data.借入金利子_計 );
			var _損益金額_ハ = KessanshoModelBase.差額計算_一致( page1Data.損益金額_ハ, page2Data.修繕費_計 );

			page1Data.賃貸料差額 = _損益金額_01.Second;
			page1Data.礼金権利金更新料差額 = _損益金額_02.Second;
			page1Data.名義変換料その他差額 = _損益金額_03.Second;
			page1Data.給料賃金_収支内訳書_6 = _損益金額_06.First;
			page1Data.給料賃金_収支内訳書_6_差額 = _損益金額_06.Second;
			page2Data.固定資産_決算額 = _損益金額_07.First;
			page2Data.固定資産_決算額との差額 = _損益金額_07.Second;
			page2Data.地代家賃_収支内訳書_9 = _損益金額_09.First;
			page2Data.地代家賃_収支内訳書_9_差額 = _損益金額_09.Second;
			page2Data.借入金利子差額 = _損益金額_10.Second;
			page2Data.修繕費_収支内訳書_ハ_差額 = _損益金額_ハ.Second;


			土地取得負債利子額設定( data.収支内訳書_不動産所得用.Page1[0] );

			#endregion

		}

		/// <summary>
		/// 土地取得負債利子額にBizロジックチェックのIsMinusをセットする
		/// </summary>
		/// <param name="page1Data">１ページ目のデータ</param>
		private void 土地取得負債利子額設定( 収支内訳書_不動産所得用Page1 page1Data )
		{
			// The flag for field 16 comes from the sign of 損益金額_15: 損益金額_16_Bizチェック takes that
			// amount's IsMinus.
			Amount amountResult = page1Data.損益金額_15;
			page1Data.損益金額_16_Bizチェック = amountResult.IsMinus;
		}

		private void SumUpInternalKaikei( 所得税申告書 data )
		{
			this.ThrowIfDisposed();

			// The proxy returns a separate object, and only three parts are copied back, so every
			// other part of data keeps its current values.
			所得税申告書 result = proxy.SumUpInternalKaikei( data );

			data.収支内訳書_不動産所得用 = DataCopyUtility.Copy( data.収支内訳書_不動産所得用, result.収支内訳書_不動産所得用 );
			data.表示設定 = DataCopyUtility.Copy( data.表示設定, result.表示設定 );
			data.控除額設定 = DataCopyUtility.Copy( data.控除額設定, result.控除額設定 );
		}

		/// <summary>
		/// 控除額を再算出する
		/// </summary>
		public override void Set_控除額()
		{
			this.ThrowIfDisposed();

			// Delegates entirely to the proxy, and no 所得税申告書 passes through this call.
			proxy.SetKojoAmount();
		}

		/// <summary>
		/// 設定値ファイルを展開する
		/// </summary>
		/// <param name="data">申告書</param>
		public void LoadChohyoData( ref 所得税申告書 data )
		{
			this.LoadChohyoData( ref data, false );
		}

		/// <summary>
		/// 設定値ファイルを展開する
		/// </summary>
		/// <param name="data">申告書</param>
		/// <param name="isETax">e-taxフラグ</param>
		public void LoadChohyoData( ref 所得税申告書 data, Boolean isETax )
		{
			this.ThrowIfDisposed();

			// A missing form is replaced with CreateDefault, so both the proxy and the later Copy
			// have a form to work on.
			if( data.収支内訳書_不動産所得用 == null )
			{
				data.収支内訳書_不動産所得用 = 収支内訳書_不動産所得用.CreateDefault();
			}

			// Both mappings are set before proxy.LoadChohyoData, each with its static line
			// definitions. isETax is passed only to the income mapping.
			proxy.SetupFudosanShotokuMapping( isETax, 収支内訳書_不動産所得用.収支内訳書_不動産所得用Page1不動産所得収入内訳Lines );
			proxy.SetupKoteiShisanMapping( 収支内訳書_不動産所得用.収支内訳書_不動産所得用Page2固定資産Lines );

			所得税申告書 result = proxy.LoadChohyoData( data, isETax );

			// Page1 amounts go through GetValueWithValidation before the copy, so data receives
			// the validated values.
			result.収支内訳書_不動産所得用.Page1 = LoadPage1( result );

			data.収支内訳書_不動産所得用 = DataCopyUtility.Copy( data.収支内訳書_不動産所得用, result.収支内訳書_不動産所得用 );
			data.表示設定 = DataCopyUtility.Copy( data.表示設定, result.表示設定 );
			data.控除額設定 = DataCopyUtility.Copy( data.控除額設定, result.控除額設定 );
		}

		ObservableCollection<収支内訳書_不動産所得用Page1> LoadPage1( 所得税申告書 chohyoData )
		{
			// Modifies the first Page1 in place and returns the same collection, so the assignment
			// in LoadChohyoData stores the collection that was already there.
			var Page1 = chohyoData.収支内訳書_不動産所得用.Page1;

			this.LoadPage1_損益金額( Page1[0] );

			return Page1;
		}

		private void LoadPage1_損益金額( 収支内訳書_不動産所得用Page1 data )
		{
			// Each listed 損益金額 field (01 to 10, イ to ホ, and 11 to 16) is replaced by the result of
			// GetValueWithValidation, and fields not listed pass through unchanged.
			data.損益金額_01 = GetValueWithValidation( data.損益金額_01 );
			data.損益金額_02 = GetValueWithValidation( data.損益金額_02 );
			data.損益金額_03 = GetValueWithValidation( data.損益金額_03 );
			data.損益金額_04 = GetValueWithValidation( data.損益金額_04 );
			data.損益金額_05 = GetValueWithValidation( data.損益金額_05 );
			data.損益金額_06 = GetValueWithValidation( data.損益金額_06 );
			data.損益金額_07 = GetValueWithValidation( data.損益金額_07 );
			data.損益金額_08 = GetValueWithValidation( data.損益金額_08 );
			data.損益金額_09 = GetValueWithValidation( data.損益金額_09 );
			data.損益金額_10 = GetValueWithValidation( data.損益金額_10 );
			data.損益金額_イ = GetValueWithValidation( data.損益金額_イ );
			data.損益金額_ロ = GetValueWithValidation( data.損益金額_ロ );
			data.損益金額_ハ = GetValueWithValidation( data.損益金額_ハ );
			data.損益金額_ニ = GetValueWithValidation( data.損益金額_ニ );
			data.損益金額_ホ = GetValueWithValidation( data.損益金額_ホ );
			data.損益金額_11 = GetValueWithValidation( data.損益金額_11 );
			data.損益金額_12 = GetValueWithValidation( data.損益金額_12 );
			data.損益金額_13 = GetValueWithValidation( data.損益金額_13 );
			data.損益金額_14 = GetValueWithValidation( data.損益金額_14 );
			data.損益金額_15 = GetValueWithValidation( data.損益金額_15 );
			data.損益金額_16 = GetValueWithValidation( data.損益金額_16 );
		}

		/// <summary>
		/// 申告書データのうち、固定資産台帳データを同期する。
		/// </summary>
		/// <param name="data">申告書</param>
		public void SaveChohyoData( 所得税申告書 data )
		{
			this.ThrowIfDisposed();

			proxy.SaveChohyoData( data );
		}

		/// <summary>
		/// 申告書データのうち、固定資産台帳データを特定の年度の物である事を除いて同期する。
		/// </summary>
		/// <param name="data">申告書</param>
		public void UpdateChohyoData( 所得税申告書 data )
		{
			this.ThrowIfDisposed();

			proxy.UpdateChohyoData( data );
		}

        public void ClearDataOfRecordFromR5( ref 所得税申告書 data )
        {
            this.ThrowIfDisposed();
        }
	}
}
