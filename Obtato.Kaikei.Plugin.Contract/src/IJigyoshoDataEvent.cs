using System;
namespace Obtato.Kaikei.Plugin.Contract
{
	/// <summary>
	/// 業者データ更新イベントを受け取るインターフェース
	/// </summary>
	public interface IJigyoshoDataEvent
	{
		/// <summary>
		/// データを閉じる前に通知します。
		/// </summary>
		void OnClosing();

		/// <summary>
		/// データを開いた場合に通知します。
		/// </summary>
		void OnOpened();

		/// <summary>
		/// 一括処理開始イベント
		/// </summary>
		[Obsolete( "H23年度版で廃止されましたので使用しないでください。" )]
		void OnBatchBegin( BatchType batchType );

		/// <summary>
		/// 一括処理終了イベント
		/// </summary>
		[Obsolete( "H23年度版で廃止されましたので使用しないでください。" )]
		void OnBatchEnd( BatchType batchType );

		/// <summary>
		/// 基本情報変更イベント
		/// </summary>
		/// <param name="baseInfoType">変更された要素</param>
		void OnBaseInfoChanged( BaseInfoType baseInfoType );
	}

}
