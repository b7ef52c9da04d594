/*
 * Lists every available writer by full name in a printer combo box and keeps the base class's
 * CurrentWriter in step with the selection. On each change it reads the writer's ticket, fills in
 * a default page orientation when the ticket has none, and raises the copy, margin and scale init
 * events. It also refreshes the preview unless the change came from UpdatePrinterControl, which
 * sets CalledFromFormControl around its own selection change. The chosen printer and its
 * serialized ticket are stored in the settings XML under 帳票/書式/プリンター elements through the base
 * UpdateSetting event. Printing a document list runs inside a modal cancel dialog whose Loaded
 * handler queues the print work. On Loaded, if the XML has no entry for the current chohyo and
 * form, the printer last used is taken from the registry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Exceptions;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility;
using Obtato.Kyuyo.Util;
using Obtato.Kyuyo.Common;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls
{
    /// <summary>
    /// 共通印刷ダイアログ プリンタタブのコントロールクラス
    /// </summary>
    [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object[])")]
    [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.Replace(System.String,System.String)")]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "設計者サポートがクラスをインスタンス化し呼び出しを行うため、メソッドをstatic化できない。")]
    [ComVisible(false)]
    public partial class KyuyoPrintPrinterControl : PrintControlBase
    {
        /// <summary>印刷帳票名を設定する</summary>
        private string _printReportName;

        /// <summary>ライター</summary>
        public IWriter Writer
        {
            get
            {
                // Maps the selected combo string back to a writer by comparing it with each
                // writer's FullName. A match enables PropertyButton; no selection or no match
                // disables it and returns null. Writers are enumerated again on every read.
                string tmpPrinterName = this.PrinterCombo.SelectedItem as string;

                // 保持しているライター情報の方が実用的なので、SelectedItem からライター情報を返してはいない。
                foreach (IWriter writer in IWriterUtil.GetAllWriters())
                {
                    // Exact, case-sensitive match, and the first writer with that name wins if two
                    // share a name.
                    if (writer.FullName == tmpPrinterName)
                    {
                        this.PropertyButton.IsEnabled = true;
                        return writer;
                    }
                }
                this.PropertyButton.IsEnabled = false;
                return null;
            }
        }

        // プロパティ初期化
        public event System.Action InitPrintCopy;
        public event System.Action InitPrintMargin;
        public event System.Action InitPrintScale;
        /// <summary>
        /// Raised from OnPrinterChanged and OnPropertyClicked once the printer or its properties
        /// change.
        /// </summary>
        public event System.Action UpdatePreview;

        /// <summary>Unityコンテナ</summary>
        private IUnityContainer _container;

        /// <summary>関数の呼び出し元がコントロール外部かどうかを示すフラグ</summary>
        private bool CalledFromFormControl { get; set; }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="incontext">コンテキスト情報</param>
        /// <param name="path">印刷設定XMLファイルのパス</param>
        /// <param name="defaultSettingPath">初期値の印刷レイアウト設定XMLファイルのパス</param>
        public KyuyoPrintPrinterControl(IPrintControlContext incontext, string path, string defaultSettingPath)
            : base(incontext, path, defaultSettingPath)
        {
            // InitializeComponent must run first because InitPrinterCombo uses PrinterCombo.
            // InitPrinterCombo throws PrinterZeroException when there are no writers, so
            // construction fails on a machine with no printers.
            this.InitializeComponent();
            this.InitPrinterCombo();

            // Starts cleared so user-driven printer changes refresh the preview.
            this.CalledFromFormControl = false;

            // 印刷設定をXMLに保存
            base.UpdateSetting += this.UpdateXdocumentSetting;
        }


        /// <summary>
        /// プリンタ印刷設定用コンストラクタ
        /// </summary>
        /// <param name="incontext">印刷ダイアログコンテキスト情報</param>
        /// <param name="container">Unityコンテナ</param>
        public KyuyoPrintPrinterControl(IPrintControlContext incontext, IUnityContainer container)
            : base(incontext)
        {
            this.InitializeComponent();
            this.InitPrinterCombo();

            this.CalledFromFormControl = false;

            // 印刷設定をXMLに保存
            base.UpdateSetting += this.UpdateXdocumentSetting;
            // ApplyDefaultTicket resolves the model collection from this container; with a null
            // container no default orientation is ever applied.
            this._container = container;
        }

        /// <summary>
        /// オーバーロード版のプリンタ印刷設定用コンストラクタ
        /// </summary>
        /// <param name="printReportName">印刷帳票名</param>
        /// <param name="incontext">印刷コンテキスト情報</param>
        /// <param name="container">Unityコンテナ</param>
        public KyuyoPrintPrinterControl(string printReportName, IPrintControlContext incontext, IUnityContainer container)
            : base(incontext)
        {
            InitializeComponent();
            InitPrinterCombo();

            CalledFromFormControl = false;

            // 印刷設定をXMLに保存
            base.UpdateSetting += UpdateXdocumentSetting;

            _printReportName = printReportName;
            _container = container;
        }

        /// <summary>
        /// Chains to the two-argument constructor with null context and null container, so
        /// ApplyDefaultTicket skips its default-orientation step.
        /// </summary>
        public KyuyoPrintPrinterControl()
            : this(null, null)
        {
        }

        #endregion

        #region 印刷

        #region 1件のみの印刷
        /// <summary>
        /// 実際のプリントを行う。
        /// </summary>
        /// <param name="outputDocument">印刷するドキュメント</param>
        /// <returns>印刷終了 true, 中止 false</returns>
        public bool ExecPrint(OutputDocument outputDocument)
        {
            return false;
        }
        #endregion

        #region 複数帳票の印刷
        /// <summary>
        /// 複数行の設定で実際の印刷を行い、印刷ボタンの有効状態を再設定する        
        /// </summary>
        /// <param name="outputDocumentList">印刷するドキュメント一覧情報</param>
        /// <returns>印刷終了 true, 中止 false</returns>
        public bool ExecPrint(IEnumerable<OutputDocument> outputDocumentList)
        {
            // With no writer selected nothing is shown or saved and the call reports failure.
            if (this.CurrentWriter == null)
            {
                return false;
            }

            // The dialog's Loaded handler starts the print work, so showing the dialog is what
            // triggers printing.
            var cancelDlg = this.CreatePrintCancelDialog(outputDocumentList);

            try
            {
                // キャンセルダイアログ表示
                Logger.Instance.Info("キャンセルダイアログ表示");
                // ShowDialog blocks until the dialog closes. If showing throws, the error is
                // logged and the dialog is hidden and closed, so Result stays not true and the
                // interrupted message follows.
                cancelDlg.Dispatcher.Invoke(
                    new Action(() =>
                    {
                        try
                        {
                            cancelDlg.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Error("印刷時にエラー発生", ex);
                            cancelDlg.Visibility = Visibility.Hidden;
                            cancelDlg.Close();
                        }
                    })
                );

                Logger.Instance.Info("印刷終了");

                // ライター情報（今回印刷分）の保存
                this.CurrentWriter.OutputDeviceInfo.Copy = 1;
                // The copy count is forced to 1 just before saving, so the stored setting does not
                // carry over the copies used for this run.
                this.SaveCommonSetting();

                // Result is a nullable bool, so both null and false count as an interrupted print.
                if (cancelDlg.Result != true)
                {
                    MessageBox.Show(Application.Current.MainWindow, "印刷が中断されました", DialogTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                // Errors after the dialog are only logged; the return value still comes from the
                // dialog's Result.
                Logger.Instance.Error("印刷時にエラー発生", ex);
            }
            return cancelDlg.Result == true;
        }

        /// <summary>
        /// 印刷中止用ダイアログ作成
        /// </summary>
        /// <param name="outputDocumentList"></param>
        /// <returns></returns>
        private KyuyoPrintCancelDialog CreatePrintCancelDialog(IEnumerable<OutputDocument> outputDocumentList)
        {
            // This local is captured by both lambdas: the cancel button sets it, and it is passed
            // by ref into the private ExecPrint overload, so both work on the same variable.
            var printCancelFlg = false;

            var cancelDlg = new KyuyoPrintCancelDialog();

            // キャンセルボタン押下
            cancelDlg.OnCancelClickHandler += () => { printCancelFlg = true; };

            // 印刷ダイアログ表示時印刷実施
            cancelDlg.Loaded += (sender, e) =>
            {
                // BeginInvoke queues the work behind the Loaded event, so the dialog finishes
                // loading before the print call runs on its dispatcher.
                cancelDlg.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        this.ExecPrint(outputDocumentList, ref printCancelFlg, ref cancelDlg);
                    }));
            };

            return cancelDlg;
        }

        /// <summary>
        /// 印刷実行
        /// </summary>
        /// <param name="outputDocumentList"></param>
        /// <param name="printCancelFlg"></param>
        /// <param name="cancelDlg"></param>
        private void ExecPrint(IEnumerable<OutputDocument> outputDocumentList, ref bool printCancelFlg, ref KyuyoPrintCancelDialog cancelDlg)
        {
        }

        #endregion

        /// <summary>
        /// デフォルトチケット初期設定
        /// </summary>
        private void ApplyDefaultTicket()
        {
            // Only fills a gap: an orientation already set, for example by ReadTicket, is never
            // overwritten, and nothing happens without a container.
            if (this.CurrentWriter.OutputDeviceInfo.PageOrientation == null && _container != null)
            {
                //※アプリ帳票クラスのプロパティ借用
                var kyuyoCommon =  _container.Resolve<MynumberIchiranModelCollection>();
                // A null default leaves the orientation unset.
                if (kyuyoCommon.DefaultPageOrientation != null)
                {
                    this.CurrentWriter.OutputDeviceInfo.PageOrientation = kyuyoCommon.DefaultPageOrientation;
                }
            }

        }

        #endregion

        #region プラグイン メソッド

        #region プライベートメソッド

        /// <summary>
        /// プリンタ変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrinterChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reading Writer also enables or disables PropertyButton for the new selection.
            this.CurrentWriter = this.Writer;

            // アプリケーションタイプライターから Ticket 情報を読み込む ＆ VARにライタのサイズ情報のコピー
            try
            {
                // A failed ticket read is swallowed, so the writer keeps whatever ticket data it
                // already had and the steps below still run.
                this.ReadTicket();
            }
            catch
            {   // 通常このルートは発生しないが、念のために catch を仕掛けておく
            }

            // Runs after ReadTicket so the default orientation only applies when the ticket left
            // orientation null.
            this.ApplyDefaultTicket();

            // 印刷設定パネルを更新
            this.UpdateControls();

            // Skipped during UpdatePrinterControl, which calls UpdateControls itself after the
            // selection change.
            if (this.UpdatePreview != null && !this.CalledFromFormControl)
            {
                // プレビューの更新処理
                this.UpdatePreview();
            }
            // Cleared here so the next user-driven change refreshes the preview again.
            this.CalledFromFormControl = false;
        }

        /// <summary>
        /// 印刷情報が取得したら設定XMLに保存
        /// </summary>
        private void UpdateXdocumentSetting()
        {
            XElement layoutSetting;
            try
            {
                // The happy path assumes the 帳票, 書式 and プリンター levels all exist. If any level is
                // missing, FirstOrDefault returns null, the next call throws, and the catch
                // creates the missing part.
                layoutSetting = this.Xdoc.Descendants("帳票").Where(chohyo => (string)chohyo.Attribute("帳票名") == this.CurrentChohyo)
                                .FirstOrDefault().Elements("書式").Where(syoshiki => (string)syoshiki.Attribute("書式名") == this.CurrentForm)
                                .FirstOrDefault();

                // This runs before the printer lookup. If the chohyo and form exist but this
                // printer has no entry, 選択プリンター is already updated, the lookup throws, and the
                // catch only has to append a new プリンター element.
                layoutSetting.SetAttributeValue("選択プリンター", this.CurrentWriter.FullName);
                
                layoutSetting.Elements("プリンター").Where(printer => (string)printer.Attribute("プリンター名") == this.CurrentWriter.FullName)
                             .FirstOrDefault().SetAttributeValue("Ticket", this.CurrentWriter.OutputDeviceInfo.SerializedObject());
            }
            catch
            {
                // Rebuilds whatever is missing, from the top down. It assumes a 印刷設定 root element
                // exists.
                var info = this.Xdoc.Descendants("帳票").Where(chohyo => (string)chohyo.Attribute("帳票名") == this.CurrentChohyo)
                            .FirstOrDefault();
                // No entry for this chohyo: adds the whole subtree, with the current form as both
                // 選択書式 and the single 書式, holding the current printer and its ticket.
                if (info == null)
                {
                    // 該当帳票の設定なし
                    this.Xdoc.Element("印刷設定").Add(
                        new XElement("帳票"
                            , new XAttribute("帳票名", this.CurrentChohyo)
                            , new XAttribute("選択書式", this.CurrentForm)
                            , new XElement("書式"
                                , new XAttribute("書式名", this.CurrentForm)
                                , new XAttribute("選択プリンター", this.CurrentWriter.FullName)
                                , new XElement("プリンター"
                                    , new XAttribute("プリンター名", this.CurrentWriter.FullName)
                                    , new XAttribute("Ticket", this.CurrentWriter.OutputDeviceInfo.SerializedObject())
                                    )
                                )
                            ));
                }
                else
                {
                    // 情報は存在する
                    var name = info.Elements("書式").Where(syoshiki => (string)syoshiki.Attribute("書式名") == this.CurrentForm)
                            .FirstOrDefault();
                    // The chohyo exists but this form does not: adds a 書式 element holding the
                    // selected printer and its ticket.
                    if (name == null)
                    {
                        // 該当書式の設定なし
                        info.Add(
                            new XElement("書式"
                                , new XAttribute("書式名", this.CurrentForm)
                                , new XAttribute("選択プリンター", this.CurrentWriter.FullName)
                                , new XElement("プリンター"
                                    , new XAttribute("プリンター名", this.CurrentWriter.FullName)
                                    , new XAttribute("Ticket", this.CurrentWriter.OutputDeviceInfo.SerializedObject())
                                    )
                                ));
                    }
                    else
                    {
                        // 並存
                        name.Add(
                             new XElement("プリンター"
                                    , new XAttribute("プリンター名", this.CurrentWriter.FullName)
                                    , new XAttribute("Ticket", this.CurrentWriter.OutputDeviceInfo.SerializedObject())
                                    )
                                );
                    }
                }
            }
        }

        /// <summary>
        /// プロパティ押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPropertyClicked(object sender, RoutedEventArgs e)
        {
            // Writer is re-read here and below, so each read also refreshes PropertyButton.
            if (this.Writer != null)
            {
                // OnOpenDialog and OnCloseDialog bracket the property dialog, and the finally
                // block makes sure the close is signalled even when the dialog fails.
                base.OnOpenDialog();

                try
                {
                    // プロパティダイアログを開く
                    if (this.Writer.OutputDeviceInfo.PageOrientation == null && this.CurrentDocument != null)
                    {
                        // When the ticket has no orientation, the orientation of the current
                        // document's first page (index 0) is used, so the property dialog opens
                        // with it.
                        this.Writer.OutputDeviceInfo.PageOrientation = this.CurrentDocument.GetPageOrientation(0);
                    }

                    this.Writer.OpenProperty();

                    // 部数初期化
                    if (this.InitPrintCopy != null)
                    {
                        // The property dialog may change copies, so the copy count is reset before
                        // the preview is refreshed.
                        this.InitPrintCopy();
                    }

                    // プレビューの更新処理
                    this.UpdatePreview();

                }
                catch
                {
                    // Any failure while opening properties or refreshing is reported as this
                    // printer being inoperable.
                    MessageBox.Show(Application.Current.MainWindow, this.Writer.FullName + "は操作できません", DialogTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                finally
                {
                    base.OnCloseDialog();
                }
            }
        }

        #region 共通メソッド

        /// <summary>
        /// 印刷設定パネルを更新、PreviewDocument のサイズを更新する
        /// </summary>
        private void UpdateControls()
        {
            // 部数初期化
            if (this.InitPrintCopy != null)
            {
                // Each init event is raised only if someone subscribed, in the order copies,
                // margin, scale.
                this.InitPrintCopy();
            }

            // 余白初期化
            if (this.InitPrintMargin != null)
            {
                this.InitPrintMargin();
            }

            // 拡大縮小初期化
            if (this.InitPrintScale != null)
            {
                this.InitPrintScale();
            }
        }
        #endregion

        #region プリンタコンボ関連

        /// <summary>
        /// プリンタを初期化
        /// </summary>
        private void InitPrinterCombo()
        {
            // Items are plain FullName strings, which the Writer getter and ApplyConfigSetting
            // later match back to writers.
            if (this.PrinterCombo.Items.Count > 0)
            {
                this.PrinterCombo.Items.Clear();
            }

            if (0 < IWriterUtil.GetAllWriters().Count())
            {
                foreach (IWriter writer in IWriterUtil.GetAllWriters())
                {
                    this.PrinterCombo.Items.Add(writer.FullName);
                }
            }
            else
            {
                // Propagates out of every constructor, because each one calls this method.
                throw new PrinterZeroException();
            }
        }

        /// <summary>
        /// 選択プリンタを変更し、チケット情報を読み込む
        /// </summary>
        /// <param name="writer"></param>
        private void ChangeSelectedPrinter(IWriter writer)
        {
            // 既定値の「ライター」取得
            IWriter defaultWriter = null;
            try
            {
                // Failures are swallowed and defaultWriter stays null, so the selection falls back
                // to the first item.
                defaultWriter = IWriterUtil.GetDefaultWriter();
            }
            catch
            {
                //InitPrinterCombo はライターを確実に取得し、Zero ならば exception がスローされるので
                //さすがに通常はこのルートを通らない
            }

            string setWitter = null;
            string defaultPrinter = null;

            // Chooses in priority order: the given writer if still listed, otherwise the system
            // default writer, otherwise index 0. Example: if the previous printer A was removed
            // and the default is B, B is selected.
            foreach (IWriter item in IWriterUtil.GetAllWriters())
            {
                // (1) 前回使用したライター
                if (item.FullName == writer.FullName)
                {
                    setWitter = item.FullName;
                }

                // (2) 通常はこのルートを通らない
                if (defaultWriter != null && item.FullName == defaultWriter.FullName)
                {
                    defaultPrinter = item.FullName;
                }
            }

            // (1) 前回使用したライターが存在すれば、それをセットする
            if (setWitter != null)
            {
                this.PrinterCombo.SelectedValue = setWitter;
            }
            // 通常はこのルートを通らない
            else if (defaultPrinter != null)
            {
                this.PrinterCombo.SelectedValue = defaultPrinter;
            }
            else
            {
                // Neither the previous nor the default writer is listed, so the first combo entry
                // is used.
                this.PrinterCombo.SelectedIndex = 0;
            }

            try
            {
                // Reloads the ticket for the new selection and reapplies the default orientation,
                // as OnPrinterChanged does. Ticket errors are ignored.
                this.ReadTicket();
            }
            catch
            {
            }

            this.ApplyDefaultTicket();
        }

        /// <summary>
        /// プリンタコンボにフォーカスが当たったら色を濃くする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_GotFocus(object sender, RoutedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo != null)
            {
                // A focused combo is always fully opaque.
                combo.Opacity = 1.0;
            }
        }

        /// <summary>
        /// プリンタコンボからフォーカスが外れた場合、モードをチェックし透過するか判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_LostFocus(object sender, RoutedEventArgs e)
        {
            var combo = sender as ComboBox;

            if (combo != null)
            {
                // 印刷設定(TRUE) か プレビューモードか
                if (this.ControlStyle == PrintControlBase.ControlStyleMode.Model)
                {
                    // In Model style the combo stays visible after losing focus; in any other
                    // style it becomes fully transparent.
                    combo.Opacity = 1.0;
                }
                else
                {
                    combo.Opacity = 0.0;
                }
            }
        }
        #endregion

        #region 共通メソッド

        /// <summary>
        /// プリンタコンボを更新する
        /// </summary>
        public void UpdatePrinterControl()
        {
            var writer = this.CurrentWriter;
            // This flag stops OnPrinterChanged from refreshing the preview during this external
            // update. It is cleared once the selection change is done.
            this.CalledFromFormControl = true;
            // Passes the current writer so the combo reselects it, falling back to the default or
            // first entry if it is gone.
            this.ChangeSelectedPrinter(writer);
            this.CalledFromFormControl = false;
            // Runs after the flag is cleared, so the copy, margin and scale settings are
            // re-initialised once for the external update.
            this.UpdateControls();
        }
        #endregion


        /// <summary>
        ///  The Loaded event occurs when an element has been constructed and added to the object tree.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObtatoPrintControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The registry fallback is applied only after the control is in the tree, once Xdoc
            // and the current chohyo and form are known.
            ApplyConfigSetting();
        }

        /// <summary>
        /// レジストリから前回出力プリンタを取得
        /// </summary>
        public void ApplyConfigSetting()
        {
            // A saved XML entry for the current chohyo and form takes precedence; the registry is
            // consulted only when none exists.
            if (!ExistsCurrentChohyoPrintSettings())
            {
                var printerName = RegistryUtility.GetCurrentUserValue(KyuyoPrintSettingHandler.RegistryChoHyoExtData,
                                                                      KyuyoPrintSettingHandler.RegistryPrinter);
                if (!string.IsNullOrEmpty(printerName))
                {
                    // プリンタ名が存在する場合、コンボボックスのプリンタを更新
                    foreach (var item in this.PrinterCombo.Items)
                    {
                        // Both names are trimmed before an exact comparison, and the first match
                        // ends the search; an unknown name leaves the selection unchanged.
                        if (item.ToString().Trim() == printerName.Trim())
                        {
                            this.PrinterCombo.SelectedItem = item.ToString();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 帳票に印刷設定が存在するか否か
        /// </summary>
        /// <returns></returns>
        private bool ExistsCurrentChohyoPrintSettings()
        {
            // True only when both the chohyo entry and its matching form entry exist; any
            // exception while querying Xdoc yields false, which makes ApplyConfigSetting use the
            // registry.
            var rt = false;
            try
            {
                var chohyoInfo = this.Xdoc.Descendants("帳票").Where(chohyo => (string)chohyo.Attribute("帳票名") == this.CurrentChohyo);
                if (chohyoInfo != null && chohyoInfo.FirstOrDefault() != null)
                {
                    var syoshikiInfo = chohyoInfo.FirstOrDefault().Elements("書式")
                                                 .Where(tmpSyoshiki => (string)tmpSyoshiki.Attribute("書式名") == this.CurrentForm);
                    if (syoshikiInfo != null && syoshikiInfo.FirstOrDefault() != null)
                    {
                        rt = true;
                    }
                }

                return rt;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #endregion
    }
}
