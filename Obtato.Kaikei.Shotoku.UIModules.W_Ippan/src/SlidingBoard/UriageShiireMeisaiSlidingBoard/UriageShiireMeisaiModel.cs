/*
 * Holds one editable detail row (登録番号または法人番号, 取引先, 所在地, 金額) for the UriageShiireMeisaiViewData
 * that owns it through Parent, and lets the row look up a counterparty over a web API. Each setter
 * raises PropertyChanged only when the value really changes, and the owning view data listens for
 * the 金額 notification to recalculate its totals. GetInfo runs GetInfoCommand, which checks Parent,
 * SupportWebAPI and the input, writes an operation log and picks the invoice or the corporate
 * number service by the number's form. It then shows the result and, on Yes, writes the returned
 * name and address back into the row. The SetFocus flags tell the view which box to focus
 * afterwards, and ResetFocus clears them.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Presentation;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.UIModules.AppMessage;
using Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi;
using Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure;

namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard
{
    /// <summary>
    /// 売上／仕入明細画面モデル
    /// </summary>
    public class UriageShiireMeisaiModel : NotifyPropertyChangedObject
    {
        // 登録番号用サブターゲット
        private const int SUBTARGET_TOROKU = 1;
        // 法人番号用サブターゲット
        private const int SUBTARGET_HOJIN = 2;

        // 親データ
        public UriageShiireMeisaiViewData Parent { get; set; }

        /// <summary>
        /// _取引先 and _所在地 hold copies made by Copy, so the 取引先名 and 所在地名 setters, which change Value
        /// in place, never alter the objects passed to the constructor.
        /// </summary>
        private string _登録番号または法人番号;
        private Obtato.Kaikei.Shotoku.Data.得意先Type _取引先;
        private Obtato.Kaikei.Shotoku.Data.住所1行Type _所在地;
        private decimal? _金額;

        /// <summary>
        /// Focus requests for the view; GetInfoCommand sets one of them to true on every path that
        /// ends a lookup attempt.
        /// </summary>
        private bool _登録番号SetFocus;
        private bool _取引先名SetFocus;

        // 法人情報取得
        public ICommand GetInfo { get; set; }

        /// <summary>
        /// Leaves GetInfo null and every field at its default, so a row built this way has no
        /// lookup command.
        /// </summary>
        public UriageShiireMeisaiModel()
        {
        }

        public UriageShiireMeisaiModel(
            string 登録番号または法人番号,
            得意先Type 取引先,
            住所1行Type 所在地,
            decimal? 金額,
            UriageShiireMeisaiPresenter presenter)
        {
            this.登録番号または法人番号 = 登録番号または法人番号;
            // Both arguments must be non-null, since Copy reads Value and maxbytes from them.
            this.取引先 = Copy(取引先);
            this.所在地 = Copy(所在地);
            this.金額 = 金額;

            // The command keeps references to this row and the presenter; Parent is still unset
            // here and is assigned later by UriageShiireMeisaiViewData.AddMeisai.
            this.GetInfo = new GetInfoCommand(this, presenter);
        }

        /// <summary>
        /// Builds a new instance carrying only Value and maxbytes, so later edits to the row stay
        /// off the caller's object.
        /// </summary>
        private static 得意先Type Copy(得意先Type item)
        {
            return new 得意先Type()
            {
                Value = item.Value,
                maxbytes = item.maxbytes
            };
        }

        private static 住所1行Type Copy(住所1行Type item)
        {
            return new 住所1行Type()
            {
                Value = item.Value,
                maxbytes = item.maxbytes
            };
        }

        public string 登録番号または法人番号
        {
            get { return this._登録番号または法人番号; }
            set
            {
                // Comp treats null and empty as equal, so changing the value from null to ""
                // raises no PropertyChanged.
                if (Comp(this._登録番号または法人番号, value) == false)
                {
                    this._登録番号または法人番号 = value;
                    this.OnPropertyChanged("登録番号または法人番号");
                }
            }
        }

        /// <summary>
        /// 取引先
        /// </summary>
        public 得意先Type 取引先
        {
            get { return this._取引先; }
            set
            {
                if (this._取引先 != value)
                {
                    this._取引先 = value;
                    OnPropertyChanged("取引先");
                    OnPropertyChanged("取引先名");
                }
            }
        }

        /// <summary>
        /// 取引先名
        /// </summary>
        public string 取引先名
        {
            // Gives "" when _取引先 itself is null, so a binding has text to show before any 取引先
            // exists.
            get { return this._取引先 != null ? this._取引先.Value : ""; }
            set
            {
                // Creates an empty holder on first write so a name can be stored before any 取引先
                // object exists; GetInfoCommand fills in a looked-up name through this setter.
                if (this._取引先 == null)
                {
                    this._取引先 = new 得意先Type();
                }

                // The change is made inside the existing object, so both 取引先 and 取引先名 are notified
                // and a binding to either one refreshes.
                if (Comp(this._取引先.Value, value) == false)
                {
                    this._取引先.Value = value;
                    this.OnPropertyChanged("取引先");
                    this.OnPropertyChanged("取引先名");
                }
            }
        }

        /// <summary>
        /// 所在地
        /// </summary>
        public 住所1行Type 所在地
        {
            get { return this._所在地; }
            set
            {
                if (this._所在地 != value)
                {
                    this._所在地 = value;
                    this.OnPropertyChanged("所在地");
                    OnPropertyChanged("所在地名");
                }
            }
        }

        /// <summary>
        /// 所在地名
        /// </summary>
        public string 所在地名
        {
            // Works like 取引先名: it returns "" for a null holder, creates one on write, and notifies
            // both 所在地 and 所在地名.
            get { return this._所在地 != null ? this._所在地.Value : ""; }
            set
            {
                if (this._所在地 == null)
                {
                    this._所在地 = new 住所1行Type();
                }

                if (Comp(this._所在地.Value, value) == false)
                {
                    this._所在地.Value = value;
                    this.OnPropertyChanged("所在地");
                    this.OnPropertyChanged("所在地名");
                }
            }
        }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal? 金額
        {
            get { return this._金額; }
            set
            {
                // The owning view data handles the 金額 notification raised here by rerunning Sumup,
                // so every real change refreshes the totals.
                if (this._金額 != value)
                {
                    this._金額 = value;
                    this.OnPropertyChanged("金額");
                }
            }
        }

        /// <summary>
        /// 登録番号にフォーカスを当てる
        /// </summary>
        public bool 登録番号SetFocus
        {
            get { return this._登録番号SetFocus; }
            set
            {
                if (this._登録番号SetFocus != value)
                {
                    this._登録番号SetFocus = value;
                    this.OnPropertyChanged("登録番号SetFocus");
                }
            }
        }

        /// <summary>
        /// 取引先名にフォーカスを当てる
        /// </summary>
        public bool 取引先名SetFocus
        {
            get { return this._取引先名SetFocus; }
            set
            {
                if (this._取引先名SetFocus != value)
                {
                    this._取引先名SetFocus = value;
                    this.OnPropertyChanged("取引先名SetFocus");
                }
            }
        }


        // 照会ボタンでフォーカスしたテキストボックスのSetFocusをすべて「false」にする
        public void ResetFocus()
        {
            // Writes the backing fields directly, so no PropertyChanged is raised; because the
            // setters notify only on a change, clearing to false lets a later assignment of true
            // notify the view again.
            this._登録番号SetFocus = false;
            this._取引先名SetFocus = false;
        }

        /// <summary>
        /// ヌル文字の変換処理
        /// </summary>
        /// <param name="str">変換対象文字列</param>
        /// <returns>変換後文字列</returns>
        public static string NullConv(string str)
        {
            if (str == null)
            {
                return "";
            }
            return str;
        }

        /// <summary>
        /// ヌル文字を「NullConv」した値で比較する
        /// </summary>
        /// <param name="str1">比較対象文字列</param>
        /// <param name="str2">比較対象文字列</param>
        /// <returns>比較結果</returns>
        public static bool Comp(string str1, string str2)
        {
            // Example: Comp(null, "") and Comp("", "") are true, while Comp(null, "A") is false.
            return NullConv(str1) == NullConv(str2);
        }

        /// <summary>
        /// 照会
        /// </summary>
        private class GetInfoCommand : ICommand
        {
            public event EventHandler CanExecuteChanged;

            private UriageShiireMeisaiModel _detail;
            private UriageShiireMeisaiPresenter _presenter;

            public GetInfoCommand()
            {
            }

            public GetInfoCommand(UriageShiireMeisaiModel detail, UriageShiireMeisaiPresenter presenter)
            {
                this._detail = detail;
                this._presenter = presenter;

                if (this.CanExecuteChanged != null)
                {
                    this.CanExecuteChanged(this, EventArgs.Empty);
                }
            }

            /// <summary>
            /// The command is always enabled; every check that stops a lookup lives in Execute.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return true;
            }

            /// <summary>
            /// Commandの実装
            /// </summary>
            /// <param name="parameter"></param>
            public void Execute(object parameter)
            {
                // Does nothing while the row is missing, has not yet been attached to a view data
                // by AddMeisai, or the presenter reports RequestedSlidOut.
                if (this._detail == null || this._detail.Parent == null || this._presenter.RequestedSlidOut)
                {
                    return;
                }

                // Web API対応チェック
                if (this._detail.Parent.SupportWebAPI == false)
                {
                    // 対象帳票でWeb-API非対応
                    MessageBox.Show(this._presenter.GetResourceMSG_USM_0010(), this._detail.Parent.明細タイトル, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);

                    this._detail.登録番号SetFocus = true; // 登録番号選択

                    return;
                }

                // Null or empty input only moves focus back to the number box; no message is shown
                // and no log is written.
                if (string.IsNullOrEmpty(this._detail.登録番号または法人番号))
                {
                    // 入力なし
                    this._detail.登録番号SetFocus = true; // 登録番号選択

                    return;
                }

                var hit = false;
                string msg = "";

                // メッセージ用
                var と = "";
                var を = "";
                // 種別 and nameOfPayer both come from the Parent's 取引先列名 and are used only in the
                // success message.
                var 種別 = this._detail.Parent.取引先列名 + "：";
                var 支払先名 = "";
                var 支払先住所 = "";
                var nameOfPayer = this._detail.Parent.取引先列名;

                // 操作ログを書き込む
                if (this._detail.Parent.OperationTargetId != 0)
                {
                    // The log is written only when OperationTargetId is nonzero and before the web
                    // request, so a failed lookup is logged too; SubId is SUBTARGET_TOROKU when
                    // TorokuHojinNumberCheckTool.IsTorokuNumber accepts the number and
                    // SUBTARGET_HOJIN otherwise.
                    WriteOperationLogEventArg arg = new WriteOperationLogEventArg() { Type = OperationLogType.WebApi, Id = this._detail.Parent.OperationTargetId, SubId = this._detail.登録番号または法人番号 != null && TorokuHojinNumberCheckTool.IsTorokuNumber(this._detail.登録番号または法人番号) ? SUBTARGET_TOROKU : SUBTARGET_HOJIN };
                    this._detail.Parent.WriteOperationLogEvent.Publish(arg);
                }

                // The same IsTorokuNumber test chooses the service: an accepted number goes to
                // InvoiceBangoWebApi and any other non-empty input to HojinBangoWebApi, so the
                // logged SubId and the queried service always agree.
                var is個人の場合 = this._detail.登録番号または法人番号 != null && TorokuHojinNumberCheckTool.IsTorokuNumber(this._detail.登録番号または法人番号);

                if (is個人の場合)
                {
                    と = "登録番号";
                    を = "適格請求書発行事業者情報";

                    // 適格請求書発行事業者公表システムへのデータ照会
                    var webApi = new InvoiceBangoWebApi.InvoiceBangoWebApi();
                    InvoiceJigyoshaJoho result = webApi.RequestJigyoshaJoho(this._detail.登録番号または法人番号);
                    // Only NoError counts as a hit; E2000 and E2999 get the MSG003 text built from
                    // と and を, and every other code gets MSG002 without を.
                    if (result.ErrorCode == InvoiceBangoWebApi.InvoiceBangoWebApiErrorCode.NoError)
                    {
                        hit = true;
                        支払先名 = result.Meisho;
                        支払先住所 = result.Jusho;

                        // The six arguments fill the format string from GetResourceWEBAPI_MSG004
                        // by position, so reordering them moves where each value appears; the last
                        // one is the Shift-JIS note or "" otherwise.
                        msg = string.Format(
                            this._presenter.GetResourceWEBAPI_MSG004(),
                            と,
                            nameOfPayer,"所在地", 種別 + 支払先名, "所在地" + "　：" + 支払先住所,
                            result.ContainedNonSJISCharacter ? this._presenter.GetResourceWEBAPI_SJISCONV() : "");           // Shift-JISで表せない文字を含む場合は注記を追加

                    }
                    else if (result.ErrorCode == InvoiceBangoWebApi.InvoiceBangoWebApiErrorCode.E2000
                        || result.ErrorCode == InvoiceBangoWebApi.InvoiceBangoWebApiErrorCode.E2999)
                    {
                        msg = string.Format(
                            this._presenter.GetResourceWEBAPI_MSG003(),
                            と, を, result.ErrorCode.ToString());
                    }
                    else
                    {
                        msg = string.Format(
                            this._presenter.GetResourceWEBAPI_MSG002(),
                            と, result.ErrorCode.ToString());
                    }
                }
                else
                {
                    と = "法人番号";
                    を = "法人情報";

                    // 法人番号公表システムへのデータ照会
                    var webApi = new HojinBangoWebApi.HojinBangoWebApi();
                    HojinJoho result = webApi.RequestHojinJoho(this._detail.登録番号または法人番号);
                    // Mirrors the registration branch against the corporate number service, where
                    // E4000 and E4999 take the MSG003 text.
                    if (result.ErrorCode == HojinBangoWebApi.HojinBangoWebApiErrorCode.NoError)
                    {
                        hit = true;
                        支払先名 = result.Meisho;
                        支払先住所 = result.Jusho;

                        msg = string.Format(
                            this._presenter.GetResourceWEBAPI_MSG004(),
                            と,
                            nameOfPayer,"所在地", 種別 + 支払先名, "所在地" + "　：" + 支払先住所,
                            result.ContainedNonSJISCharacter ? this._presenter.GetResourceWEBAPI_SJISCONV() : "");           // Shift-JISで表せない文字を含む場合は注記を追加

                    }
                    else if (result.ErrorCode == HojinBangoWebApi.HojinBangoWebApiErrorCode.E4000
                        || result.ErrorCode == HojinBangoWebApi.HojinBangoWebApiErrorCode.E4999)
                    {
                        msg = string.Format(
                            this._presenter.GetResourceWEBAPI_MSG003(),
                            と, を, result.ErrorCode.ToString());
                    }
                    else
                    {
                        msg = string.Format(
                            this._presenter.GetResourceWEBAPI_MSG002(),
                            と, result.ErrorCode.ToString());
                    }
                }

                // On a hit the user answers Yes or No; on a miss msg is shown as an error and
                // focus returns to the number box.
                if (hit == true)
                {
                    // ヒットした場合
                    var result = MessageBox.Show(
                       msg, this._detail.Parent.明細タイトル, MessageBoxButton.YesNo, MessageBoxImage.Information, MessageBoxResult.Yes);

                    // Only Yes writes into the row, through the 取引先名 and 所在地名 setters after
                    // StringUtility.TruncateBySJISByte cuts the values to 30 and 50 Shift-JIS
                    // bytes; No leaves the row unchanged.
                    if (result == MessageBoxResult.Yes)
                    {
                        // 支払先名（取得した支払先名がデータベースの桁数より大きい場合は、桁数を超えない位置までを設定）
                        this._detail.取引先名 = StringUtility.TruncateBySJISByte(支払先名, 30);

                        // 住所（取得した住所がデータベースの桁数より大きい場合は、住所の桁数を超えない位置までを設定）
                        this._detail.所在地名 = StringUtility.TruncateBySJISByte(支払先住所, 50);

                        // Focus moves to the name that was just filled in.
                        this._detail.取引先名SetFocus = true; // 支払先名
                    }
                    else
                    {
                        this._detail.登録番号SetFocus = true; // 登録番号
                    }
                }
                else
                {
                    // ヒットしなかった場合
                    MessageBox.Show(
                           msg, this._detail.Parent.明細タイトル, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);

                    this._detail.登録番号SetFocus = true; // 登録番号選択
                }
            }
        }
    }
}
