using System.Runtime.InteropServices;

namespace Obtato.Kaikei.EtaxOnline
{
	/// <summary>
	/// 内部エラーコード
	/// </summary>
	[ComVisible(true)]
	public enum ErrorCode
	{
		/// <summary>
		/// 正常終了
		/// </summary>
		E0000 = 0,

		/// <summary>
		/// 正常終了
		/// </summary>
		NoError = E0000,

		/// <summary>
		/// 反映.Webから
		/// </summary>
		E0001,

		/// <summary>
		/// 帳票作成依頼.Webから
		/// </summary>
		E0002,

		/// <summary>
		/// 利用停止.Webから 料金未納や、所定の利用条件違反によって、ユーザーの製品利用を停止させる
		/// </summary>
		E0003,

		/// <summary>
		/// 事業所情報更新.Webから 消費税仕訳情報から事業所情報更新用ボタン押下時
		/// </summary>
		E0004,

		/// <summary>
		/// e-Taxオンラインの起動に失敗.モジュール内部で、e-Taxオンラインの起動に失敗
		/// </summary>
		E0005,

		/// <summary>
		/// e-TaxオンラインのURLの設定が不正.利用には動的変更が必要であるが、動的変更されていない
		/// </summary>
		E0006,

		/// <summary>
		/// 予期しないエラーが起きた。システムエラー相当
		/// </summary>
		E0999 = 999,

		/// <summary>
		/// 予期しないエラーが起きた。システムエラー相当
		/// </summary>
		UnexpectedError = E0999,

		/// <summary>
		/// ネットワークに接続できない. プロトコルエラー以外でのエラー（DNSエラー、切断）
		/// </summary>
		E1000 = 1000,

		/// <summary>
		/// サーバーへのアクセスに失敗しました.（メンテナンス）Web側の独自エラー
		/// </summary>
		E1001,

		/// <summary>
		/// 操作時間が一定時間を超えました. Web側の独自エラー
		/// </summary>
		E1002,

		/// <summary>
		/// エラー発生（400エラー）
		/// </summary>
		E1400 = 1400,

		/// <summary>
		/// 認証を行って下さい（401エラー）(外部API利用許可だと認識)
		/// </summary>
		E1401 = 1401,

		/// <summary>
		/// 情報がありません（404エラー）
		/// </summary>
		E1404 = 1404,

		/// <summary>
		/// サーバへのアクセスに失敗したため登録できませんでした（状態管理エラー）
		/// </summary>
		E1408 = 1408,

		/// <summary>
		/// 起動時のTempフォルダの容量が足りなくなった場合
		/// </summary>
		E1413 = 1413,

		/// <summary>
		/// 多重アクセスエラー
		/// </summary>
		E1429 = 1429,

		/// <summary>
		/// 内部エラー（500エラー）
		/// </summary>
		E1500 = 1500,

		/// <summary>
		/// 240-500-2（外部API利用許可だと認識）
		/// </summary>
		E1502 = 1502,

		/// <summary>
		/// 240-500-3（外部API利用許可だと認識）
		/// </summary>
		E1503 = 1503,

		/// <summary>
		/// 240-500-4（外部API利用許可だと認識）
		/// </summary>
		E1504 = 1504,

		/// <summary>
		/// ネットワークに接続できない. プロトコルエラー以外でのエラー
		/// </summary>
		E1999 = 1999,

		/// <summary>
		/// ネットワークに接続できない. プロトコルエラー以外でのエラー
		/// </summary>
		UnexpectedNetworkError = E1999,

		/// <summary>
		/// 取得ファイルが0バイト
		/// </summary>
		E2000 = 2000,

		/// <summary>
		/// 規定値を超えるデータをアップロードしている
		/// </summary>
		E2001 = 2001,

		/// <summary>
		/// 一時ファイルのXMLドキュメントが不正
		/// </summary>
		E2002 = 2002,

		/// <summary>
		/// 申告書等情報で送信されたXMLにエンコーダ起動に相応しない申告書の情報が存在する
		/// </summary>
		E2003 = 2003,

		/// <summary>
		/// リクエストのパラメータがない
		/// </summary>
		E2004 = 2004,

		/// <summary>
		/// リクエスト元製品の起動モードがパラメータにセットされているモードでない
		/// </summary>
		E2005 = 2005,

		/// <summary>
		/// 格納場所取得でエラー（システムエラーだが、帳票個人番号モジュールでもこのコードを使用するため）
		/// </summary>
		E2006 = 2006,

		/// <summary>
		/// 保存に失敗
		/// </summary>
		E2007 = 2007,

		/// <summary>
		/// Session IDが重複
		/// </summary>
		E2008 = 2008,

		/// <summary>
		/// 想定されていないエラーが発生
		/// </summary>
		E2999 = 2999,

		/// <summary>
		/// 想定されていないエラーが発生
		/// </summary>
		UnexpectedApiError = E2999
	}
}
