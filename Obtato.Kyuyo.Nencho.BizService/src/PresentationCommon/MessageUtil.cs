/*
 * Builds and shows the application's message boxes through the Brite.Controls MessageBoxEx dialog,
 * and maps exceptions to error codes for the fatal-error message. Numbered message methods pick a
 * fixed text and call one of the Show…Message wrappers, which format the text with string.Format
 * and choose caption, icon, buttons and default result. The wrappers call CommonMessageBoxShow,
 * which turns WPF MessageBoxButton and MessageBoxImage values into their MessageBoxEx equivalents,
 * runs and clears the shared WaitingDialogCloseAction, shows the box and turns the returned result
 * string back into a MessageBoxResult. Most messages use GetMostFrontWindow as the owner, while
 * some take the owner from the caller or pass null. The virtual instance messages are reached
 * through the Instance singleton, whose protected setter lets a derived class put in an object
 * that overrides them; the static messages cannot be replaced that way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Printing;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brite.Controls;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// USER弥生給与共通のメッセージボックスです。
    /// </summary>
    public class MessageUtil
    {
        /// <summary>
        /// 待機ダイアログを閉じるアクション。
        /// </summary>
        public static Action WaitingDialogCloseAction;

        /// <summary>
        /// Backing field for Instance; stays null until the getter first runs, unless a derived
        /// class assigns it through the protected setter.
        /// </summary>
        private static MessageUtil instance = null;

        /// <summary>
        /// Yes and No buttons for the Yes/No wrappers; each passes a MessageBoxExResults string as
        /// its first argument, and that is the string MessageBoxResultFromString later maps back.
        /// </summary>
        private static readonly MessageBoxExButton YesButton = new MessageBoxExButton(MessageBoxExResults.Yes, "はい(_Y)", false, false);
        private static readonly MessageBoxExButton NoButton = new MessageBoxExButton(MessageBoxExResults.No, "いいえ(_N)", true, true);
        /// <summary>
        /// Shared static list used by ShowConfirmMessage and the Yes/No warning wrappers; anything
        /// that needs extra buttons must copy it into a new list first, as MSG002 does, or every
        /// later Yes/No box would show the extra button too.
        /// </summary>
        private static readonly IEnumerable<MessageBoxExButton> YesNoButtons = new List<MessageBoxExButton>() { YesButton, NoButton };

        #region MessageBox Captions
        /// <summary>
        /// 確認のキャプション定数です。
        /// </summary>
        public const string ConfirmCaption = "確認";

        /// <summary>
        /// お知らせのキャプション定数です。
        /// </summary>
        public const string InformationCaption = "情報";

        /// <summary>
        /// 注意のキャプション定数です。
        /// </summary>
        public const string WarningCaption = "警告";

        /// <summary>
        /// エラーのキャプション定数です。
        /// </summary>
        public const string ErrorCaption = "エラー";
        #endregion

        /// <summary>
        /// シングルトンインスタンスを取得します。
        /// </summary>
        public static MessageUtil Instance
        {
            // The first read creates a MessageUtil unless one was already set through the
            // protected setter; every later read returns that same object.
            get { return instance ?? (instance = new MessageUtil()); }
            protected set { instance = value; }
        }

        #region Private Methods

        /// <summary>
        /// WPF Windowのシステム階層において最も前面にあるWindowを取得する。
        /// </summary>
        /// <returns></returns>
        private static Window GetMostFrontWindow()
        {
            // MainWindow is the fallback and is returned unchanged when no window in the loop
            // qualifies.
            Window mostFront = Application.Current.MainWindow;

            // Windows are checked in collection order: the first active window wins at once, and
            // otherwise the last enabled window with no owned windows wins, because each later
            // match overwrites the earlier one. Example: with [Main owning a dialog, the dialog
            // enabled with nothing owned] and neither active, the dialog is returned.
            foreach (var window in Application.Current.Windows)
            {
                // The Windows collection enumerates as object, so each entry is cast and anything
                // that is not a Window is skipped.
                var wpfWindow = window as Window;
                if (wpfWindow == null)
                {
                    continue;
                }

                // ウィンドウがアクティブならばそれを返し終了。
                if (wpfWindow.IsActive)
                {
                    return wpfWindow;
                }

                // 配下に子ウィンドウを持っていない場合は、意図しないウィンドウを拾ってしまわないように有効であればフロントウィンドウ扱いにする。
                if (wpfWindow.OwnedWindows == null || wpfWindow.OwnedWindows.Count == 0)
                {
                    // 無効なウィンドウはフォーカスできないので、有効なウィンドウに限定しておく。
                    if (wpfWindow.IsEnabled)
                    {
                        // A later window that also qualifies replaces this one, so the last
                        // qualifying window in the collection is kept.
                        mostFront = wpfWindow;
                        continue;
                    }
                }
            }

            return mostFront;
        }

        /// <summary>
        /// MassageBoxButtonをMassageBoxExButtonに変換する。
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        private static IEnumerable<MessageBoxExButton> GetMessageBoxExButtons(MessageBoxButton button)
        {
            // Each of the four WPF button sets maps to Brite's predefined button list; any other
            // value gives an empty list, so the box would be built with no buttons.
            switch (button)
            {
                case MessageBoxButton.OK:
                    return MessageBoxExButtons.OK;
                case MessageBoxButton.OKCancel:
                    return MessageBoxExButtons.OKCancel;
                case MessageBoxButton.YesNo:
                    return MessageBoxExButtons.YesNo;
                case MessageBoxButton.YesNoCancel:
                    return MessageBoxExButtons.YesNoCancel;
                default:
                    return new List<MessageBoxExButton>();
            }
        }

        /// <summary>
        /// MessageBoxImageをImageSourceに変換する。
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private static ImageSource GetMessageBoxExIcon(MessageBoxImage image)
        {
            // The WPF aliases share values with these members (Hand and Stop with Error, Asterisk
            // with Information, Exclamation with Warning), so they hit the same cases; None and
            // any unlisted value yield null, which leaves the box without an icon.
            switch (image)
            {
                case MessageBoxImage.Error:
                    return MessageBoxExIcons.Error;
                case MessageBoxImage.Information:
                    return MessageBoxExIcons.Information;
                case MessageBoxImage.None:
                    return null;
                case MessageBoxImage.Question:
                    return MessageBoxExIcons.Question;
                case MessageBoxImage.Warning:
                    return MessageBoxExIcons.Warning;
            }

            return null;
        }

        /// <summary>
        /// Buttonに応じてデフォルトで選択になるMessageBoxResultを返す。
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        private static MessageBoxResult GetDefaultMessageBoxResult(MessageBoxButton button)
        {
            // Picks the most cautious choice in each set as the default: Cancel for OKCancel and
            // YesNoCancel, No for YesNo; OK and any unlisted value fall back to OK. Only the first
            // CommonMessageBoxShow overload uses this.
            switch (button)
            {
                case MessageBoxButton.OK:
                    return MessageBoxResult.OK;
                case MessageBoxButton.OKCancel:
                    return MessageBoxResult.Cancel;
                case MessageBoxButton.YesNo:
                    return MessageBoxResult.No;
                case MessageBoxButton.YesNoCancel:
                    return MessageBoxResult.Cancel;
                default:
                    return MessageBoxResult.OK;
            }
        }

        /// <summary>
        /// MassageBoxResultを文字列に変換する。
        /// </summary>
        /// <param name="res">変換対象のMassageBoxResult</param>
        /// <returns>変換した文字列</returns>
        private static string MessgeBoxResult2String(MessageBoxResult res)
        {
            // Turns a MessageBoxResult into the MessageBoxEx result string that DefaultResult
            // expects; None and any other value give an empty string.
            switch (res)
            {
                case MessageBoxResult.Cancel:
                    return MessageBoxExResults.Cancel;
                case MessageBoxResult.No:
                    return MessageBoxExResults.No;
                case MessageBoxResult.OK:
                    return MessageBoxExResults.OK;
                case MessageBoxResult.Yes:
                    return MessageBoxExResults.Yes;

                default:
                    return "";
            }
        }

        /// <summary>
        /// 文字列をMessageBoxResultに変換する
        /// </summary>
        /// <param name="result">変換したい文字列</param>
        /// <returns>変換したMassageBoxResult</returns>
        private static MessageBoxResult MessageBoxResultFromString(string result)
        {
            // string.Equals here is ordinal and case-sensitive; any string that matches none of
            // the four, such as the "Help" id given to the help buttons below, comes back as
            // Cancel.
            if (result.Equals(MessageBoxExResults.OK)) { return MessageBoxResult.OK; }
            if (result.Equals(MessageBoxExResults.Cancel)) { return MessageBoxResult.Cancel; }
            if (result.Equals(MessageBoxExResults.Yes)) { return MessageBoxResult.Yes; }
            if (result.Equals(MessageBoxExResults.No)) { return MessageBoxResult.No; }
            else { return MessageBoxResult.Cancel; }
        }

        #endregion

        #region Common MessageBox Method

        /// <summary>
        /// 弥生給与で使用可能なMessageBoxを生成し表示する。
        /// ShowInformationMessage等はこれに対して別途ラッピングするものであり、基本的にここで呼ぶことを想定していない。
        /// </summary>
        /// <param name="ownerWindow">オーナーウィンドウ</param>
        /// <param name="message">表示したいメッセージ</param>
        /// <param name="caption">ウィンドウタイトル</param>
        /// <param name="button">ボタン種別</param>
        /// <param name="icon">アイコン種別</param>
        /// <returns>ボタン種別から論理的に導出可能なMassageBoxResult</returns>
        public static MessageBoxResult CommonMessageBoxShow(Window ownerWindow, string message, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            // Derives both the button list and the default from one WPF value; example: YesNo
            // gives MessageBoxExButtons.YesNo with default No, so the No button is preselected.
            return CommonMessageBoxShow(ownerWindow, message, caption, GetMessageBoxExButtons(button), icon, GetDefaultMessageBoxResult(button));
        }

        /// <summary>
        /// 弥生給与で使用可能なMessageBoxを生成し表示する。
        /// ShowInformationMessage等はこれに対して別途ラッピングするものであり、基本的にここで呼ぶことを想定していない。
        /// 
        /// こちらは弥生ContainerWindowなどでMassageBoxExButtonを使用しているときに使用する
        /// （LinkボタンやHelpボタンを含めたい時）
        /// </summary>
        /// <param name="ownerWindow">オーナーウィンドウ</param>
        /// <param name="message">表示したいメッセージ</param>
        /// <param name="caption">ウィンドウタイトル</param>
        /// <param name="buttons">ボタン一覧</param>
        /// <param name="icon">アイコン種別</param>
        /// <param name="defaultResult">デフォルトで選択になる結果</param>
        /// <returns>ボタン種別から論理的に導出可能なMassageBoxResult</returns>
        public static MessageBoxResult CommonMessageBoxShow(Window ownerWindow, string message, string caption, IEnumerable<MessageBoxExButton> buttons, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            // Takes any button list, including custom ones such as Help, and is the single place
            // where every box in this class is built and shown.
            MessageBoxExInfo box = new MessageBoxExInfo();
            box.Text = message;
            box.Title = caption;
            box.Icon = GetMessageBoxExIcon(icon);
            box.Buttons = buttons;
            box.Owner = ownerWindow;
            // The default is passed as its result string so it matches the result string carried
            // by one of the buttons in the list.
            box.DefaultResult = MessgeBoxResult2String(defaultResult);

            // The waiting-dialog close action runs at most once, just before the box is shown, and
            // is then cleared so the next box does not run it again; a caller has to set it again
            // for each new waiting dialog.
            if (WaitingDialogCloseAction != null)
            {
                WaitingDialogCloseAction();
                WaitingDialogCloseAction = null;
            }

            // The string returned by MessageBoxEx.Show is mapped back, so any unrecognised result
            // reaches the caller as Cancel.
            return MessageBoxResultFromString(MessageBoxEx.Show(box));
        }

        #endregion

        #region User Define MassageBox Method

        /// <summary>
        /// ユーザに行わせる確認を行う場合に使用します。
        /// 例:
        /// 「本当によろしいですか？」
        /// </summary>
        /// <returns>Massage表示によって選択された結果</returns>
        public static MessageBoxResult ShowConfirmMessage(Window owner, string format, params object[] args)
        {
            // Inserts args into format with string.Format, so braces in a message must be doubled
            // and a placeholder with no matching argument throws FormatException; the box uses the
            // Information icon, the shared Yes/No buttons and No as default.
            return CommonMessageBoxShow(owner, string.Format(format, args), ConfirmCaption, YesNoButtons, MessageBoxImage.Information, MessageBoxResult.No);
        }

        /// <summary>
        /// お知らせを行う場合に使用します。
        /// 例:
        /// 「処理が正常に終了しました。」
        /// </summary>
        public static void ShowInformationMessage(Window owner, string format, params object[] args)
        {
            // The result of an OK-only box is discarded; the variant below differs only in using
            // the confirmation caption instead of the information caption.
            CommonMessageBoxShow(owner, string.Format(format, args), InformationCaption, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// お知らせを行う場合に使用します。
        /// 例:
        /// 「処理が正常に終了しました。」
        /// </summary> 
        public static void ShowInformationMessage2(Window owner, string format, params object[] args)
        {
            // Same as ShowInformationMessage except the caption is ConfirmCaption.
            CommonMessageBoxShow(owner, string.Format(format, args), ConfirmCaption, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// 注意喚起を行う場合に使用します。
        /// 例:
        /// 「処理が失敗する可能性があります。」
        /// </summary>
        public static void ShowWarningMessage(Window owner, string format, params object[] args)
        {
            // Warning icon with WarningCaption; ShowWarningMessage2 below differs only in using
            // ConfirmCaption.
            CommonMessageBoxShow(owner, string.Format(format, args), WarningCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 注意喚起を行う場合に使用します。
        /// 例:
        /// 「処理が失敗する可能性があります。」
        /// </summary>
        public static void ShowWarningMessage2(Window owner, string format, params object[] args)
        {
            // Warning icon but ConfirmCaption, used by messages such as MSG015 and MSG080.
            CommonMessageBoxShow(owner, string.Format(format, args), ConfirmCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// ユーザに注意喚起しyes/noで回答を求める場合に使用します。
        /// </summary>
        public static MessageBoxResult ShowWarningMessageYesNo(Window owner, string format, params object[] args)
        {
            // Preselects No so that confirming with the default key does not go ahead with a risky
            // step.
            return CommonMessageBoxShow(owner, string.Format(format, args), WarningCaption, YesNoButtons, MessageBoxImage.Warning, MessageBoxResult.No);
        }

        /// <summary>
        /// ユーザに注意喚起し、yes/noで回答を求める場合に使用する。
        /// </summary>
        public static MessageBoxResult ShowWarningMessageYesNo2(Window owner, string format, params object[] args)
        {
            // Passes exactly the same arguments as ShowWarningMessageYesNo, so both produce
            // identical boxes.
            return CommonMessageBoxShow(owner, string.Format(format, args), WarningCaption, YesNoButtons, MessageBoxImage.Warning, MessageBoxResult.No);
        }

        /// <summary>
        /// エラー表記を行う場合に使用します。
        /// </summary>
        public static void ShowErrorMessage(Window owner, string format, params object[] args)
        {
            // Error icon and ErrorCaption; like the other void wrappers it discards the box
            // result.
            CommonMessageBoxShow(owner, string.Format(format, args), ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        #endregion

        #region MSG001 - MSG499 Methods

        /// <summary></summary>
        public virtual void MSG001()
        {
            // Owner is the front-most window found at call time rather than one passed in.
            ShowWarningMessage(GetMostFrontWindow(), "弥生給与のメニューから起動してください。");
        }

        /// <summary></summary>
        /// <returns></returns>
        public virtual MessageBoxResult MSG002()
        {
            // Passes a null owner, so the box is shown without an owner window.
            return MSG002(null);
        }

        /// <summary></summary>
        /// <returns></returns>
        public virtual MessageBoxResult MSG002(Window owner)
        {
            // Runs when the Help button is chosen and opens the help topic for recalculating the
            // annual tax.
            Action helpAction = () =>
            {
                // ヘルプに飛ばす
                HelpManager.Instance.ShowHelp(HelpTopicID.年税額再算出);
                return;
            };

            // Copies the shared Yes/No buttons into a new list so that adding Help below leaves
            // the static YesNoButtons unchanged.
            var buttons = new List<MessageBoxExButton>();
            buttons.AddRange(YesNoButtons);

            // *ヘルプを見るボタンをyes/noボタンに追加する*
            buttons.Add(new MessageBoxExButton("Help", "ヘルプ(_H)", null, false, helpAction));

            // Default is No; if choosing Help closes the box, its "Help" id would reach the caller
            // as Cancel through MessageBoxResultFromString.
            return CommonMessageBoxShow(owner, "年税額の再算出が必要です。今すぐ再算出を実行しますか？\n実行しない場合、年税額算出状態は「未済」に変更されます。", InformationCaption, buttons, MessageBoxImage.Information, MessageBoxResult.No);
        }

        /// <summary>
        /// 年税額算出の実行確認ダイアログ
        /// </summary>
        /// <returns></returns>
        public virtual MessageBoxResult MSG009(Window owner)
        {
            // Yes/No warning with No preselected; the caller decides what to do with the result.
            return ShowWarningMessageYesNo(owner, "年税額算出を実行すると課税支給額・非課税支給額・社会保険料給与控除分・源泉徴収税額が再集計され、\n手修正した値は破棄されます。よろしいですか？");
        }

        /// <summary></summary>
        public static void MSG012()
        {
            // Static, so it cannot be overridden through Instance like the virtual messages.
            ShowInformationMessage(GetMostFrontWindow(), "弥生給与のデータが更新されました。更新された内容を反映します。");
        }

        /// <summary>
        /// G005：画面退避の案内ダイアログ
        /// </summary>
        /// <returns></returns>
        public static void MSG017()
        {
            // The CR LF pair puts the second sentence on its own line.
            ShowInformationMessage(GetMostFrontWindow(), "弥生給与のデータが更新されました。\r\n更新された内容を反映するため画面は閉じられます。");
        }


        /// <summary></summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static MessageBoxResult MSG014(string name)
        {
            // name is inserted into the {0} placeholder; for example "A" yields
            // "ふせん【A】をすべてはがしてよろしいですか？".
            return ShowConfirmMessage(GetMostFrontWindow(), "ふせん【{0}】をすべてはがしてよろしいですか？", name);
        }

        /// <summary></summary>
        public virtual void MSG015()
        {
            // Uses the warning icon with the confirmation caption, through ShowWarningMessage2.
            ShowWarningMessage2(GetMostFrontWindow(), "ふせんが最大数（10,000枚）登録されています。ふせんを追加するには、不要なふせんをはがしてください。");
        }

        /// <summary></summary>
        public virtual void MSG016(Window owner)
        {
            // Uses the caller's owner and the confirmation caption with the information icon.
            ShowInformationMessage2(owner, "実行できません。弥生給与でダイアログやメッセージが表示されている場合は、閉じてから再度実行してください。");
        }

        /// <summary>
        /// Any use of this method is flagged at build time with the text given in the attribute.
        /// </summary>
        [Obsolete("このメッセージは現在使われていません。コーディングミスがないかどうか確認してください。")]
        public static MessageBoxResult MSG019(Window owner)
        {
            return ShowWarningMessageYesNo(owner, "まだ年税額算出していない従業員がいます。このまま処理を進めてよろしいですか?");
        }

        /// <summary></summary>
        public static void MSG080(Window owner)
        {
            // Owner comes from the caller, not from GetMostFrontWindow.
            ShowWarningMessage2(owner, "入力内容に誤りがあります。\n入力画面に赤文字で表示されているメッセージを参考にして、入力内容を修正してください。");
        }

        /// <summary></summary>
        public static void MSG906()
        {
            // Only shows the error box; this method does not itself end the application, which is
            // left to the caller.
            ShowErrorMessage(GetMostFrontWindow(), "年末調整状態の保存に失敗しました。アプリケーションを終了します。");
        }

        /// <summary></summary>
        public static void MSG901()
        {
            // Error box with no placeholder arguments, so the text is shown as written.
            ShowErrorMessage(GetMostFrontWindow(), "年税額算出に失敗しました。");
        }

        /// <summary></summary>
        [Obsolete]
        public static void MSG902(Window mainWindow)
        {
            // Marked obsolete without a message; uses the window passed in as owner.
            ShowInformationMessage(mainWindow, "弥生給与のデータがクローズされました。申告書入力を終了します。");
        }

        /// <summary></summary>
        public static void MSG903()
        {
            // Shown through the error wrapper, so it uses the error icon and caption.
            ShowErrorMessage(GetMostFrontWindow(), "部門が編集されました。存在しなくなった部門の条件は解除されます。フィルターの設定を確認してください。");
        }

        /// <summary></summary>
        public static void MSG907()
        {
            // Like MSG906, this method only shows the box and does not end the application itself.
            ShowErrorMessage(GetMostFrontWindow(), "従業員フィルターの保存に失敗しました。アプリケーションを終了します。");
        }

        /// <summary></summary>
        public static void MSG908()
        {
            // Error box with the front-most window as owner.
            ShowErrorMessage(GetMostFrontWindow(), "ふせんの保存に失敗しました。アプリケーションを終了します。");
        }

        /// <summary></summary>
        /// <param name="dataName"></param>
        public static void MSG909(string dataName)
        {
            // Passes a null owner instead of the front-most window, so the box has no owner;
            // dataName fills {0}.
            ShowErrorMessage(null, "【{0}】データの取得に失敗しました。アプリケーションを終了します。", dataName);
        }

        /// <summary></summary>
        /// <param name="dataName"></param>
        public virtual void MSG910(string dataName)
        {
            // Virtual counterpart of MSG909 that uses the front-most window as owner.
            ShowErrorMessage(GetMostFrontWindow(), "【{0}】データの保存に失敗しました。アプリケーションを終了します。", dataName);
        }

        /// <summary>
        /// 扶養親族等の削除
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual MessageBoxResult FuyoInputDialog_G003(string name)
        {
            // Confirmation with No preselected; name fills {0}.
            return ShowConfirmMessage(GetMostFrontWindow(), "扶養親族【{0}】を削除してよろしいですか?", name);
        }

        /// <summary>
        /// 扶養親族等の削除
        /// 退職手当等を有する配偶者・扶養親族
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual MessageBoxResult FuyoInputDialogDepRetirement_G003(string name)
        {
            // Same as FuyoInputDialog_G003 with a different text.
            return ShowConfirmMessage(GetMostFrontWindow(), "退職手当等を有する配偶者・扶養親族【{0}】を削除してよろしいですか?", name);
        }

        /// <summary></summary>
        public static void MSG911()
        {
            // The \n places the second sentence on its own line.
            ShowErrorMessage(GetMostFrontWindow(), "エクスポートに失敗しました。\nファイルが書き込み可能な状態になっているかどうか確認してください。");
        }

        /// <summary></summary>
        public static void MSG010()
        {
            // Warning box with the default OK button and no arguments.
            ShowWarningMessage(GetMostFrontWindow(), "従業員が選択されていません。\n年税額の算出を行いたい従業員の左端のボックスにチェックを付けて、もう一度ボタンを押してください。");
        }

        /// <summary></summary>
        public static void MSG011()
        {
            // Same layout as MSG010 with a different task named.
            ShowWarningMessage(GetMostFrontWindow(), "従業員が選択されていません。\n差引過不足税額の精算を行いたい従業員の左端のボックスにチェックを付けて、もう一度ボタンを押してください。");
        }

        /// <summary></summary>
        public static void MSG018()
        {
            // Information box with InformationCaption.
            ShowInformationMessage(GetMostFrontWindow(), "エクスポートが完了しました。");
        }

        /// <summary></summary>
        public static void MSG022()
        {
            // Warning box with the front-most window as owner.
            ShowWarningMessage(GetMostFrontWindow(), "処理対象となる賞与データがないため賞与明細を開くことができません。");
        }

        /// <summary></summary>
        public static void MSG024()
        {
            // ShowInformationMessage2, so the caption is ConfirmCaption.
            ShowInformationMessage2(GetMostFrontWindow(), "弥生給与のデータが更新されました。[集計]ボタンをクリックして再集計を行ってください。");
        }

        /// <summary></summary>
        public static void MSG025()
        {
            // Also uses ConfirmCaption through ShowInformationMessage2.
            ShowInformationMessage2(GetMostFrontWindow(), "該当するデータはありません。");
        }

        /// <summary></summary>
        public static void MSG026()
        {
            // Three lines separated by \n; no arguments are formatted in.
            ShowWarningMessage(GetMostFrontWindow(), "所得金額調整控除の対象とする扶養親族が重複しています。\n扶養親族として登録している家族を所得金額調整控除の対象とする場合は、画面下部分［所得金額調整控除 扶養親族情報］の登録は不要です。\n所得金額調整控除の対象とする家族の行右端にある［所得金額調整］にチェックを付けてください。");
        }

        /// <summary></summary>
        public static void MSG027()
        {
            // Warning box with two lines and no arguments.
            ShowWarningMessage(GetMostFrontWindow(), "配偶者を所得金額調整控除の対象とする場合は、画面下部分［所得金額調整控除 扶養親族情報］の登録は不要です。\n配偶者の［所得金額調整控除に該当する］にチェックを付けてください。");
        }

        /// <summary>
        /// 印刷対象が1件も選択できない場合
        /// </summary>
        public static void MSG032()
        {
            // Information icon with ConfirmCaption.
            ShowInformationMessage2(GetMostFrontWindow(), "印刷対象はありません。");
        }

        /// <summary></summary>
        public static MessageBoxResult MSG040()
        {
            // Yes/No warning with No preselected; Yes means go on without the locked employees.
            return ShowWarningMessageYesNo(GetMostFrontWindow(), "転記対象の給与(賞与)明細データがロック中の従業員が存在します。\nロック中の明細データには、差引過不足税額を転記できません。\nそれらの対象者を除いて、精算処理を実行しますか？");
        }

        /// <summary></summary>
        public static MessageBoxResult MSG041()
        {
            // Yes/No warning with No preselected.
            return ShowWarningMessageYesNo(GetMostFrontWindow(), "支給日が本日より前の日付に設定されていますが\n精算処理を実行してよろしいですか？");
        }

        /// <summary></summary>
        public static void MSG042()
        {
            // OK-only warning; no result is returned.
            ShowWarningMessage(GetMostFrontWindow(), "本年度の給与支給が終了しています。\n精算処理を実行することはできません。");
        }

        /// <summary></summary>
        public static void MSG043()
        {
            // Same as MSG042 for bonuses.
            ShowWarningMessage(GetMostFrontWindow(), "本年度の賞与支給が終了しています。\n精算処理を実行することはできません。");
        }

        /// <summary></summary>
        public static MessageBoxResult MSG044()
        {
            // Yes/No warning with No preselected.
            return ShowWarningMessageYesNo(GetMostFrontWindow(), "本年最後の支給は「給与」に設定されていますが\n精算処理を実行してよろしいですか？");
        }

        /// <summary></summary>
        public static MessageBoxResult MSG045()
        {
            // Same as MSG044 for bonuses.
            return ShowWarningMessageYesNo(GetMostFrontWindow(), "本年最後の支給は「賞与」に設定されていますが\n精算処理を実行してよろしいですか？");
        }

        /// <summary></summary>
        public static void MSG046()
        {
            // Information box with InformationCaption.
            ShowInformationMessage(GetMostFrontWindow(), "差引過不足税額の精算処理の対象者が存在しませんでした。");
        }

        /// <summary></summary>
        public static void MSG047()
        {
            // Error box with ErrorCaption.
            ShowErrorMessage(GetMostFrontWindow(), "差引過不足税額の精算処理に失敗しました。");
        }

        /// <summary></summary>
        public static void MSG048()
        {
            // Information box shown when settlement is done.
            ShowInformationMessage(GetMostFrontWindow(), "差引過不足税額の精算処理が終わりました。");
        }

        /// <summary>
        /// G014｜システムふせんのすべてはがしで選択されているふせんに「年末調整のふせん」しか含まれていない場合に表示する（カスタム）警告ダイアログ。
        /// </summary>
        /// <returns></returns>
        public static void MSG049(Window owner)
        {
            // Opens the system-note help topic and also writes an operation log entry for that
            // help display.
            Action helpAction = () =>
            {
                // システムふせんのヘルプに飛ばす
                HelpManager.Instance.ShowHelp(HelpTopicID.システムふせん警告);
                OperationLogger.WriteHelpLog(OperationLogger.DISPID_システムふせん警告);
                return;
            };

            // A new list is built so that adding Help does not change Brite's predefined OK list.
            var buttons = new List<MessageBoxExButton>();

            // *OKとヘルプを見るボタンを追加する*
            buttons.AddRange(MessageBoxExButtons.OK);

            // Adds the Help button after OK, so it appears after OK in the list.
            buttons.Add(new MessageBoxExButton("Help", "ヘルプ(_H)", null, false, helpAction));

            // The default is OK, and the result is discarded because the box only informs.
            CommonMessageBoxShow(owner, "この年末調整の処理を進めるためにはシステムふせんの内容を確認する必要があります。\nシステムふせんをすべてはがしてから処理を実行してください。\nシステムふせんのはがし方はヘルプを参照してください。", WarningCaption, buttons, MessageBoxImage.Warning, MessageBoxResult.OK);
        }

        /// <summary>
        /// G020 給与所得の源泉徴収票合計表の再集計
        /// </summary>
        /// <returns></returns>
        public virtual MessageBoxResult MSG050()
        {
            // Uses the second Yes/No wrapper, which gives the same box as the first.
            return ShowWarningMessageYesNo2(GetMostFrontWindow(), "給与所得の源泉徴収票合計表の1行目と3行目の値が、集計結果に変更されます。\n集計してもよろしいですか？");
        }

        /// <summary>
        ///  G001_05_13 個人番号項目取り扱い説明
        /// </summary>
        /// <returns></returns>
        public static void MSG060()
        {
            // The \n\n leaves a blank line between the two sentences.
            ShowWarningMessage(GetMostFrontWindow(), "個人番号を印字します。\n\n配布時に他の従業員の目に触れないようにするなど、取り扱いに注意してください。");
        }

        /// <summary>
        ///  G002_04_27 マイナンバー取り扱い担当者でないにも関わらず個人番号印字をトライした時に表示されるメッセージ
        /// </summary>
        /// <returns></returns>
        public static void MSG061(string reportTitle)
        {
            // reportTitle fills {0}, naming the report on which the number cannot be printed.
            ShowWarningMessage(GetMostFrontWindow(), "マイナンバー取り扱い担当者ではないため、{0}に個人番号を印字することはできません。\n\n個人番号を印字するには、マイナンバー取り扱い担当者でログインしている必要があります。", reportTitle);
        }

        /// <summary>
        ///  G001_05_13 個人番号項目取り扱い説明
        /// </summary>
        /// <returns></returns>
        public static void MSG062()
        {
            // Same layout as MSG060 with "display" in place of "print".
            ShowWarningMessage(GetMostFrontWindow(), "個人番号を表示します。\n\n他の従業員の目に触れないようにするなど、取り扱いに注意してください。");
        }

        /// <summary>
        ///  G002_04_27 マイナンバー取り扱い担当者でないにも関わらず個人番号印字をトライした時に表示されるメッセージ
        /// </summary>
        /// <returns></returns>
        public static void MSG063(string formTitle)
        {
            // formTitle fills {0}, naming the screen on which the number cannot be displayed.
            ShowWarningMessage(GetMostFrontWindow(), "マイナンバー取り扱い担当者ではないため、{0}に個人番号を表示することはできません。\n\n個人番号を表示するには、マイナンバー取り扱い担当者でログインしている必要があります。", formTitle);
        }

        /// <summary>
        /// 新・年末調整｜源泉徴収票のPDFイメージ出力時のマイナンバーありの警告
        /// </summary>
        public static void MSG064()
        {
            // Same text as MSG060.
            ShowWarningMessage(GetMostFrontWindow(), "個人番号を印字します。\n\n他の従業員の目に触れないようにするなど、取り扱いに注意してください。");
        }

        /// <summary>
        /// 入力不可能な文字が含まれていた場合の警告
        /// </summary>
        public static void MSG065()
        {
            // The listed characters are part of the literal text, and no placeholder is formatted
            // in.
            ShowWarningMessage(GetMostFrontWindow(), "以下の入力不可能な文字が含まれています。\n℃ Å ⌒ ★ ☆ ♀ ♂ ♪ ♭ ♯ , @");
        }

        /// <summary>
        /// 新・年末調整｜源泉徴収票の訂正対象のチェック時にチェックが無い対象が含まれていた場合
        /// </summary>
        public static void MSG066()
        {
            // Warning box with two lines and no arguments.
            ShowWarningMessage(GetMostFrontWindow(), "源泉徴収票を訂正する場合は、画面右側の訂正対象を選択する必要があります。\n該当する従業員を選択して、訂正対象にチェックを付けてください。");
        }

        #endregion

        /// <summary>
        /// Static warning with the front-most window as owner.
        /// </summary>
        public static void KyuyoMSG101()
        {
            // The \n breaks the text after the first clause.
            ShowWarningMessage(GetMostFrontWindow(), "マイナンバー取り扱い担当者ではないため、\n個人番号が登録されている従業員や扶養親族、所得金額調整控除、退職手当等を有する配偶者・扶養親族は削除できません。");
        }

        /// <summary>
        /// 従業員/扶養親族情報 個人番号なしで入力を行って出ているビューに個人番号を持つ対象がいた時に表示するメッセージ
        /// </summary>
        public static MessageBoxResult KyuyoMSG102()
        {
            // Yes/No warning with No preselected; Yes means the dependants' numbers will be
            // removed.
            return ShowWarningMessageYesNo2(GetMostFrontWindow(), "扶養親族等に個人番号が登録されています。\n操作を行った場合は、扶養親族等の個人番号が削除されます。\n\n操作を続けますか？");
        }

        /// <summary>
        /// 給与計算の配偶者情報 個人番号なしで入力を行って出ているビューに個人番号を持つ対象がいた時に表示するメッセージ
        /// </summary>
        public static MessageBoxResult KyuyoMSG103()
        {
            // Same pattern as KyuyoMSG102 for the spouse.
            return ShowWarningMessageYesNo2(GetMostFrontWindow(), "配偶者に個人番号が登録されています。\n操作を行った場合は、配偶者の個人番号が削除されます。\n\n操作を続けますか？");
        }

        /// <summary>
        /// 従業員/扶養親族情報 個人番号の有無による設定値変更操作を行った時に表示するメッセージ
        /// </summary>
        public static void KyuyoMSG104()
        {
            // OK-only warning with no result returned.
            ShowWarningMessage(GetMostFrontWindow(), "マイナンバー取り扱い担当者ではないため、\n個人番号が登録されている扶養親族等の設定を変更することはできません。");
        }

        /// <summary>
        /// 所得金額調整画面 個人番号なしで入力を行って出ているビューに個人番号を持つ対象がいた時に表示するメッセージ
        /// </summary>
        public static MessageBoxResult KyuyoMSG107()
        {
            // Same pattern as KyuyoMSG102 for the income-adjustment deduction.
            return ShowWarningMessageYesNo2(GetMostFrontWindow(), "所得金額調整控除に個人番号が登録されています。\n操作を行った場合は、所得金額調整控除の個人番号が削除されます。\n\n操作を続けますか？");
        }

        /// <summary>
        /// 退職手当等を有する配偶者・扶養親族 個人番号なしで入力を行って出ているビューに個人番号を持つ対象がいた時に表示するメッセージ
        /// </summary>
        public static MessageBoxResult KyuyoMSG108()
        {
            // Same pattern as KyuyoMSG102 for spouses and dependants with retirement allowances.
            return ShowWarningMessageYesNo2(GetMostFrontWindow(), "退職手当等を有する配偶者・扶養親族に個人番号が登録されています。\n操作を行った場合は、退職手当等を有する配偶者・扶養親族の個人番号が削除されます。\n\n操作を続けますか？");
        }

        /// <summary>
        /// 課税支給額転記処理を開始するかどうか
        /// </summary>
        /// <returns></returns>
        public virtual MessageBoxResult MSG081()
        {
            // Virtual confirmation with No preselected; the text notes that running it again
            // overwrites earlier values.
            return ShowConfirmMessage(GetMostFrontWindow(), "本年に支給した給与・賞与の課税支給合計を、「あなたの本年中の合計所得金額の見積額の計算」の「給与所得の収入金額」に転記します。\n転記してよろしいですか？\n\n※転記は何度でも可能です。再転記を行うと、既存の値に上書きします。");
        }

        /// <summary>
        /// 課税支給額転記時に対象が選択されていなかった時に表示するメッセージ
        /// </summary>
        /// <returns></returns>
        public virtual void MSG082()
        {
            // Virtual warning with the front-most window as owner.
            ShowWarningMessage(GetMostFrontWindow(), "従業員が選択されていません。\n課税支給額の転記を行いたい従業員の左端のボックスにチェックを付けて、もう一度ボタンを押してください。");
        }

        /// <summary>
        /// 課税支給額転記処理失敗時にのみ表示するメッセージ
        /// </summary>
        public static void MSG916()
        {
            // Only shows the error; this method does not itself end the application.
            ShowErrorMessage(GetMostFrontWindow(), "課税支給額転記に失敗しました。アプリケーションを終了します。");
        }

        /// <summary>
        /// 予期せぬエラー発生時に表示するメッセージ
        /// </summary>
        /// <param name="ex"></param>
        public virtual void MSG999(Exception ex)
        {
            // The code from getErrorCode fills {0}; for example an IOException wrapped inside
            // another exception yields "エラーコード 1002".
            ShowErrorMessage(GetMostFrontWindow(), "エラーコード {0}\n\nエラーが発生したため、アプリケーションを終了します。\n弥生給与を再起動して、再度処理を行ってください。", getErrorCode(ex));
        }

        /// <summary>
        /// The PCdesk and Gensen messages all take the owner from the caller.
        /// </summary>
        public static void PCdesk_MSG001(Window owner)
        {
            ShowWarningMessage(owner, "CSV出力履歴が存在しないため、訂正または追加情報を出力することができません。\n「訂正または追加情報を出力する」のチェックを外して、やり直してください。");
        }

        public static void PCdesk_MSG004(Window owner)
        {
            // Information box with InformationCaption.
            ShowInformationMessage(owner, "CSVファイルを出力しました。");
        }

        public static void PCdesk_MSG005(Window owner)
        {
            // Warning box; the two failure texts differ only in their second line.
            ShowWarningMessage(owner, "CSVファイルの出力に失敗しました。\n詳細は指定した出力先に作成されたログファイルをご確認ください。");
        }

        public static void PCdesk_MSG006(Window owner)
        {
            // Warning box with three lines and no arguments.
            ShowWarningMessage(owner, "CSVファイルの出力に失敗しました。\n指定されたフォルダーには書き込みできません。\n出力先を確認してください。");
        }

        public static void Gensen_MSG001(Window owner)
        {
            // Warning box with a blank line between its two parts.
            ShowWarningMessage(owner, "マイナンバー取り扱い担当者ではないため、機能を呼び出せません。\n\nこの機能を呼び出すには、マイナンバー取り扱い担当者でログインしている必要があります。");
        }

        /// <summary>
        /// Checks run in this order and the first match wins, and each check walks the whole
        /// InnerException chain; so an IOException wrapping an OutOfMemoryException gives "1001",
        /// not "1002". Derived types match too, such as FileNotFoundException giving "1002", and a
        /// null ex matches nothing and gives "9999".
        /// </summary>
        protected virtual string getErrorCode(Exception ex)
        {
            if (IsException<OutOfMemoryException>(ex))
            {
                return "1001";
            }
            else if (IsException<IOException>(ex))
            {
                return "1002";
            }
            else if (IsException<PrintSystemException>(ex))
            {
                return "1003";
            }
            else if (IsException<System.TimeoutException>(ex))
            {
                return "1004";
            }
            else if (IsException<System.ServiceProcess.TimeoutException>(ex))
            {
                return "1005";
            }
            else if (IsException<XmlException>(ex))
            {
                return "1006";
            }
            else if (IsException<XPathException>(ex))
            {
                return "1007";
            }
            else if (IsException<XsltException>(ex))
            {
                return "1008";
            }
            else if (IsException<Win32Exception>(ex))
            {
                return "2001";
            }
            else if (IsException<FaultException<ExceptionDetail>>(ex))
            {
                return "3001";
            }
            else if (IsException<CommunicationObjectFaultedException>(ex))
            {
                return "3002";
            }
            else
            {
                // おそらく発生しない。
                // 発生する場合は上の「else if (Is<TException<ハンドルしたい例外一覧>>(ex))」
                // の条件指定を確認してください。
                return "9999";
            }
        }

        /// <summary>
        /// Returns true if ex or any exception reached through InnerException is a TException or
        /// derives from it; recursion stops with false at the first null. For an AggregateException
        /// only InnerException, its first inner exception, is followed.
        /// </summary>
        protected bool IsException<TException>(Exception ex) where TException : Exception
        {
            if (ex == null)
            {
                return false;
            }

            if (ex is TException)
            {
                return true;
            }

            return IsException<TException>(ex.InnerException);
        }
    }
}
