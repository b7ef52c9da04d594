/*
 * Performs login and turns the outcome into IsSuccess, plus an error message and an optional help
 * link for the caller to show. Execute clears earlier login state, registers a single UniIDAuth
 * and runs the common Login. Each exception type maps to its own message, while unexpected errors
 * show M002 instead. On normal completion IsLogin looks for a successful result with a customer
 * number. If there is none, LoginFailure sets the contract message and clears roots and results;
 * otherwise ShowMessage gathers per-contract errors into one M121 dialog.
 */
using System;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Text;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Common.OpeLog;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Command
{
	public class Login : Obtato.Drive.Client.Common.CommandBase
	{
		/// <summary>
		/// Texts handed to the caller through ErrorMessage; each _LinkMessage and _LinkUrl pair
		/// below is set together into ErrorLinkMessage and ErrorLinkUrl.
		/// </summary>
		public const string S001 = "アオバドライブサーバーへの通信に失敗しました。\r\nアオバドライブサーバーがメンテナンス中か、お客さまのネットワーク環境に問題がある可能性があります。メンテナンスの場合はご不便をおかけいたしますが終了までお待ちください。";
		public const string S002 = "ログイン情報の取得に失敗しました。\r\n一時的なシステムエラーの可能性があります。\r\n\r\nアオバドライブのサービス稼働状況は、以下よりご確認ください。\r\n\r\n" +
								   "上記を確認しても解決しない場合は、お手数ですが一度アプリケーションを終了し、しばらく待ってから再度お試しください。";
		const string S003 = "ネットワークに接続していないため、サーバーにログインできませんでした。";
		const string S004 = "アオバドライブを利用できる製品契約が確認できませんでした。\r\nサービス契約IDの「あんしん保守サポート」が有効期間内か確認してください。\r\n" +
								"※契約状況の確認は、該当のサービス契約IDが登録された事業グループの管理者のみ可能です。";
		public const string S900 = "アオバドライブのログイン情報が設定されていない、または、正常に読み込めませんでした。";
		public const string S901 = "予期しないエラーのため、アオバドライブにログインできませんでした。";

		const string S002_LinkMessage = "サービス稼働状況はこちら";
		const string S004_LinkMessage = "[FAQ：管理者の方へ] 契約状況の確認方法はこちら";

		const string S100_LinkMessage = "[FAQ：エラーコード996]";

		const string S002_LinkUrl = "https://status.portal.example/operational_status/index.html";
		const string S004_LinkUrl = "https://support.portal.example/common/myportal/Hd8kYKBu";
		const string S100_LinkUrl = "https://support.portal.example/common/myportal/M2u9S4iq";

		/// <summary>
		/// ログイン結果を取得する。
		/// </summary>
		public bool IsSuccess { get; private set; }

		/// <summary>
		/// ログイン失敗理由を取得する。
		/// </summary>
		public string ErrorMessage { get; set; }

		/// <summary>
		/// ログイン失敗時の補足へのリンク先
		/// </summary>
		public string ErrorLinkMessage { get; set; }

		/// <summary>
		/// ログイン失敗時の補足へのリンクURLを取得する。
		/// </summary>
		public string ErrorLinkUrl { get; set; }

		/// <summary>
		/// 複数契約ＩＤに紐づくアカウント認証ログイン失敗時のみ
		/// 契約ＩＤを表示する
		/// </summary>
		readonly string _messageCustomer = "サービス契約ID（お客様番号）:";
		/// <summary>
		/// Appended once, after all the per-contract lines collected in ShowMessage.
		/// </summary>
		readonly string _messageCustomerAddition = "\r\n事業グループ管理者の方に、契約状況をご確認ください。";

		YDUserFile _ydUserFile;
		/// <summary>
		/// インスタンスを初期化する。
		/// </summary>
		/// <param name="file">ログインに必要な情報</param>
		public Login(YDUserFile file)
		{
			this._ydUserFile = file;
		}

		/// <summary>
		/// ログイン処理を実行する。
		/// </summary>
		/// <param name="parameter">ログインに必要な情報</param>
		public override void Execute(object parameter)
		{
			//	ログイン用の情報を保持しておく
			AppModel.Instance.Login.Clear();
			//	暫定的に唯一の認証のみで固定化しておく
			AppModel.Instance.Login.RegistAuthInfo(new UniIDAuth());

			//	リモートサーバと認証処理を行う
			try
			{
				new Obtato.Drive.Client.Presentation.Command.Common.Login().Execute(parameter);

			}

			//	サーバへの通信に関する例外(平常)
			catch (CommunicationException ex)
			{
				(new Logger()).Error(MaintenanceCode.Empty, "ログイン時に通信エラーが発生しました。", ex);

				IsSuccess = false;

				// Communication failures are split by local network availability: S001 when a
				// network is present, S003 when none is.
				if (NetworkInterface.GetIsNetworkAvailable())
				{
					ErrorMessage = S001;
				}
				else
				{
					ErrorMessage = S003;
				}
				return;
			}
			//	サーバへの通信に関する例外(トラブル時)
			catch (System.Net.WebException ex)
			{
				(new Logger()).Error(MaintenanceCode.Empty, "ログイン時に通信エラーが発生しました。", ex);

				// Only the WebException and BnsIdNullException paths also set a help link.
				ErrorMessage = S002;
				ErrorLinkMessage = S002_LinkMessage;
				ErrorLinkUrl = S002_LinkUrl;

				IsSuccess = false;
				return;
			}
			catch (NotSupportedVersionException ex)
			{
				// Version and missing-ID errors supply their own text and are not logged here.
				ErrorMessage = ex.ExceptionMessage;

				IsSuccess = false;
				return;
			}
			catch (BnsIdNullException ex)
			{
				ErrorMessage = ex.ExceptionMessage;
				ErrorLinkMessage = S100_LinkMessage;
				ErrorLinkUrl = S100_LinkUrl;

				IsSuccess = false;
				return;
			}

			//	予期しないエラー
			catch (Exception ex)
			{
				(new Logger()).Error(MaintenanceCode.Empty, "ログイン時に不明なエラーが発生しました。", ex);

				// ErrorMessage is not set on this path; the message box is shown directly instead.
				IsSuccess = false;

				//	E0000006=システムエラーが発生しました。アプリケーションを終了します。
				ObtatoMessages.Instance.ShowM002();
				return;
			}

			//	ログイン結果の確認
			if (IsLogin())
			{
				// The operation log is written only after a successful login.
				OpeLogger18.Instance.WriteOperationLog("YD000-010", "0");
				IsSuccess = true;
			}
			else
			{
				IsSuccess = false;
				LoginFailure();
				return;
			}

			// ShowMessage runs only after success, to report contracts that failed alongside the
			// successful one.
			ShowMessage();
		}

		private void LoginFailure()
		{
			IsSuccess = false;
			// ダイアログで契約ID入力キャンセルしたときは失敗メッセージを表示しない
			if (!AppModel.Instance.IsLoginCanceled)
			{
				ErrorMessage = S004;
				ErrorLinkMessage = S004_LinkMessage;
				ErrorLinkUrl = S004_LinkUrl;
			}

			// ログイン失敗したのでログイン情報をクリアしていく
			AppModel.Instance.ObtatoDrive.RootCollection.Clear();
			AppModel.Instance.Login.ClearResult();
			AppModel.Instance.IsLoginCanceled = false;
		}

		bool IsLogin()
		{
			// Failed results are skipped, and a successful one counts only with a customer number;
			// for example, one success with a null CustomerNo plus one failure gives false.
			foreach (AuthResultModel model in AppModel.Instance.Login.AuthResultList)
			{
				if (!model.IsSuccess)
				{
					continue;
				}

				// 契約情報が設定されている
				if (model.CustomerNo != null)
				{
					return true;
				}
			}

			return false;
		}
		void ShowMessage()
		{
			StringBuilder sb = new StringBuilder();

			// 「絞り込みに該当しない契約があります。」に対応
			foreach (AuthResultModel model in AppModel.Instance.Login.AuthResultList)
			{
				if (string.IsNullOrEmpty(model.ErrorMessage))
				{
					continue;
				}

				// 認証に成功している or エラーコードが「001:アオバドライブ製品契約なし」以外の場合に設定
				if (!model.IsSuccess && model.ErrorCode == "001")
				{
					continue;
				}

				sb.Append(_messageCustomer);
				sb.Append(model.CustomerNo);
				sb.Append("-");
				sb.Append(model.ErrorMessage);
				sb.Append(Environment.NewLine);
			}

			// No dialog is shown when nothing was collected.
			if (sb.Length > 0)
			{
				sb.AppendLine(_messageCustomerAddition);
				ObtatoMessages.Instance.ShowM121(sb.ToString());
			}
		}

	}

}
