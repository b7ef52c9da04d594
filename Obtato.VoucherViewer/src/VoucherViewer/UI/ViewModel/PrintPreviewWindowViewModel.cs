/*
 * Backs a print-preview window for one voucher image. It lists the local and connected print
 * queues and lets the user pick a printer, paper size, orientation, colour and scale, then lays
 * the image out on a page model that the view draws and the printer receives. The constructor runs
 * in a fixed order: image, printers, pick-lists, then one full preview update. It writes backing
 * fields directly, so setter side effects do not fire halfway through. Afterwards each
 * layout-relevant setter calls UpdatePreviewImage, and CreateFixedPage rebuilds the same geometry
 * when printing, either straight to the queue or through the system dialog.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Obtato.VoucherViewer.Common;
using static Obtato.VoucherViewer.Common.Enumerated;
using Obtato.VoucherViewer.Model;

namespace Obtato.VoucherViewer.UI.ViewModel
{
    /// <summary>
    /// プリントプレビューウィンドウViewModel
    /// </summary>
    public class PrintPreviewWindowViewModel : BaseViewModel
    {
        #region private属性

        /// <summary>
        /// Queues read once at construction. Every later lookup by printer name searches this
        /// collection, and UpdatePreviewImage does nothing while it is still null.
        /// </summary>
        private PrintQueueCollection _printQueueCollection;
        /// <summary>
        /// The bitmap as passed in. The system-dialog path always prints this one, whatever colour
        /// was chosen.
        /// </summary>
        private ImageSource _colorImage;
        /// <summary>
        /// Gray32Float copy of the same bitmap. It is shown and printed by the preview path
        /// whenever the colour choice is not Color.
        /// </summary>
        private ImageSource _monochromeImage;
        private bool _isTopmost;
        /// <summary>
        /// Image the view shows, and also the one the preview's own Print sends, so the colour
        /// choice reaches the printout through this field.
        /// </summary>
        private ImageSource _voucherImageSource;
        private ObservableCollection<string> _printerList;
        private string _selectedPrinter;
        private ObservableCollection<PageMediaSize> _pageMediaSizeList;
        private PageMediaSize _selectedPageMediaSize;
        private ObservableCollection<PrintOrientationType> _layoutList;
        private PrintOrientationType _selectedLayout;
        private ObservableCollection<PrintColorType> _colorList;
        private PrintColorType _selectedColor;
        private ObservableCollection<PrintScaleType> _scaleList;
        private PrintScaleType _selectedScale;
        /// <summary>
        /// Size of the scaled image box, as computed by GetScaledImageSize for the current scale.
        /// </summary>
        private double _viewBoxWidth;
        private double _viewBoxHeight;
        /// <summary>
        /// Whole page size in the chosen orientation, which the view uses as the page outline.
        /// </summary>
        private double _canvasWidth;
        private double _canvasHeight;
        /// <summary>
        /// Offsets from the page edge that centre the image box inside the printable area.
        /// </summary>
        private double _canvasTop;
        private double _canvasLeft;
        /// <summary>
        /// Commands are created on first access and then reused.
        /// </summary>
        private DelegateCommand<Window> _openSystemDialogCommand;
        private DelegateCommand<Window> _printCommand;
          #endregion

        #region public属性

              /// <summary>
              /// ウィンドウのタイトル
              /// </summary>
              public string WindowTitle
                {
                    get { return VoucherViewerConstants.PrintPreviewDialogTitle; }
                }

              /// <summary>
              /// ウィンドウの最前面フラグ
              /// </summary>
              public bool IsTopmost
                {
                    get
                    {
                        return _isTopmost;
                    }
                    set
                    {
                        // Each setter returns early on an unchanged value, so repeated assignments
                        // cause no change notification. In the selection setters they also cause
                        // no preview rebuild.
                        if (_isTopmost == value)
                        {
                            return;
                        }

                        _isTopmost = value;
                        NotifyPropertyChanged("IsTopmost");
                    }
                }

              /// <summary>
              /// 証憑画像
              /// </summary>
              public ImageSource VoucherImageSource
                {
                    get
                    {
                        return _voucherImageSource;
                    }
                    set
                    {
                        if (_voucherImageSource == value)
                        {
                            return;
                        }

                        _voucherImageSource = value;
                        NotifyPropertyChanged("VoucherImageSource");
                    }
                }

              /// <summary>
              /// プリンタリスト
              /// </summary>
              public ObservableCollection<string> PrinterList
                {
                    get
                    {
                        return _printerList;
                    }
                    set
                    {
                        if (_printerList == value)
                        {
                            return;
                        }

                        _printerList = value;
                        NotifyPropertyChanged("PrinterList");
                    }
                }

              /// <summary>
              /// 選択されたプリンタ
              /// </summary>
              public string SelectedPrinter
                {
                    get
                    {
                        return _selectedPrinter;
                    }
                    set
                    {
                        if (_selectedPrinter == value)
                        {
                            return;
                        }

                        _selectedPrinter = value;
                        NotifyPropertyChanged("SelectedPrinter");

                        // Changing printer reloads that printer's paper sizes and selects its
                        // default size. That assignment goes through SelectedPageMediaSize, which
                        // in turn rebuilds the preview.
                        this.SelectedPrinterChanged();
                    }
                }

              /// <summary>
              /// 用紙サイズリスト
              /// </summary>
              public ObservableCollection<PageMediaSize> PageMediaSizeList
                {
                    get
                    {
                        return _pageMediaSizeList;
                    }
                    set
                    {
                        if (_pageMediaSizeList == value)
                        {
                            return;
                        }

                        _pageMediaSizeList = value;
                        NotifyPropertyChanged("PageMediaSizeList");
                    }
                }

              /// <summary>
              /// 選択された用紙サイズ
              /// </summary>
              public PageMediaSize SelectedPageMediaSize
                {
                    get
                    {
                        return _selectedPageMediaSize;
                    }
                    set
                    {
                        if (_selectedPageMediaSize == value)
                        {
                            return;
                        }

                        _selectedPageMediaSize = value;
                        NotifyPropertyChanged("SelectedPageMediaSize");

                        // Paper size, orientation, colour and scale each end by recomputing the
                        // preview geometry and picking the displayed image.
                        this.UpdatePreviewImage();
                    }
                }

              /// <summary>
              /// 用紙方向リスト
              /// </summary>
              public ObservableCollection<PrintOrientationType> LayoutList
                {
                    get
                    {
                        return _layoutList;
                    }
                    set
                    {
                        if (_layoutList == value)
                        {
                            return;
                        }

                        _layoutList = value;
                        NotifyPropertyChanged("LayoutList");
                    }
                }

              /// <summary>
              /// 選択された用紙方向
              /// </summary>
              public PrintOrientationType SelectedLayout
                {
                    get
                    {
                        return _selectedLayout;
                    }
                    set
                    {
                        if (_selectedLayout == value)
                        {
                            return;
                        }

                        _selectedLayout = value;
                        NotifyPropertyChanged("SelectedLayout");

                        this.UpdatePreviewImage();
                    }
                }

              /// <summary>
              /// カラーリスト
              /// </summary>
              public ObservableCollection<PrintColorType> ColorList
                {
                    get
                    {
                        return _colorList;
                    }
                    set
                    {
                        if (_colorList == value)
                        {
                            return;
                        }

                        _colorList = value;
                        NotifyPropertyChanged("ColorList");
                    }
                }

              /// <summary>
              /// 選択されたカラー
              /// </summary>
              public PrintColorType SelectedColor
                {
                    get
                    {
                        return _selectedColor;
                    }
                    set
                    {
                        if (_selectedColor == value)
                        {
                            return;
                        }

                        _selectedColor = value;
                        NotifyPropertyChanged("SelectedColor");

                        // Colour alone only swaps the displayed image, but the shared update also
                        // recomputes the geometry.
                        this.UpdatePreviewImage();
                    }
                }

              /// <summary>
              /// スケールリスト
              /// </summary>
              public ObservableCollection<PrintScaleType> ScaleList
                {
                    get
                    {
                        return _scaleList;
                    }
                    set
                    {
                        if (_scaleList == value)
                        {
                            return;
                        }

                        _scaleList = value;
                        NotifyPropertyChanged("ScaleList");
                    }
                }

              /// <summary>
              /// 選択されたスケール
              /// </summary>
              public PrintScaleType SelectedScale
                {
                    get
                    {
                        return _selectedScale;
                    }
                    set
                    {
                        if (_selectedScale == value)
                        {
                            return;
                        }

                        _selectedScale = value;
                        NotifyPropertyChanged("SelectedScale");

                        this.UpdatePreviewImage();
                    }
                }

              /// <summary>
              /// プレビュー画像クリップ部分の横幅（ユーザー定義単位）
              /// </summary>
              public double ViewBoxWidth
                {
                    get
                    {
                        return _viewBoxWidth;
                    }
                    set
                    {
                        if (_viewBoxWidth == value)
                        {
                            return;
                        }

                        _viewBoxWidth = value;
                        NotifyPropertyChanged("ViewBoxWidth");
                    }
                }

              /// <summary>
              /// プレビュー画像クリップ部分の高さ（ユーザー定義単位）
              /// </summary>
              public double ViewBoxHeight
                {
                    get
                    {
                        return _viewBoxHeight;
                    }
                    set
                    {
                        if (_viewBoxHeight == value)
                        {
                            return;
                        }

                        _viewBoxHeight = value;
                        NotifyPropertyChanged("ViewBoxHeight");
                    }
                }

              /// <summary>
              /// Canvasの横幅（ユーザー定義単位）
              /// </summary>
              public double CanvasWidth
                {
                    get
                    {
                        return _canvasWidth;
                    }
                    set
                    {
                        if (_canvasWidth == value)
                        {
                            return;
                        }

                        _canvasWidth = value;
                        NotifyPropertyChanged("CanvasWidth");
                    }
                }

              /// <summary>
              /// Canvasの高さ（ユーザー定義単位）
              /// </summary>
              public double CanvasHeight
                {
                    get
                    {
                        return _canvasHeight;
                    }
                    set
                    {
                        if (_canvasHeight == value)
                        {
                            return;
                        }

                        _canvasHeight = value;
                        NotifyPropertyChanged("CanvasHeight");
                    }
                }

              /// <summary>
              /// Viewboxの上端とCanvasの上端の距離（ユーザー定義単位）
              /// </summary>
              public double CanvasTop
                {
                    get
                    {
                        return _canvasTop;
                    }
                    set
                    {
                        if (_canvasTop == value)
                        {
                            return;
                        }

                        _canvasTop = value;
                        NotifyPropertyChanged("CanvasTop");
                    }
                }

              /// <summary>
              /// Viewboxの左端とCanvasの左端の距離（ユーザー定義単位）
              /// </summary>
              public double CanvasLeft
                {
                    get
                    {
                        return _canvasLeft;
                    }
                    set
                    {
                        if (_canvasLeft == value)
                        {
                            return;
                        }

                        _canvasLeft = value;
                        NotifyPropertyChanged("CanvasLeft");
                    }
                }

              /// <summary>
              /// OpenSystemDialogCommand
              /// </summary>
              public DelegateCommand<Window> OpenSystemDialogCommand
                {
                    get
                    {
                        // The view passes its own Window as the command parameter, so the print
                        // methods can close it afterwards.
                        return _openSystemDialogCommand ?? (_openSystemDialogCommand = new DelegateCommand<Window>(
                            windows => this.PrintFromSystemDialog(windows)));
                    }
                }

              /// <summary>
              /// PrintCommand
              /// </summary>
              public DelegateCommand<Window> PrintCommand
                {
                    get
                    {
                        return _printCommand ?? (_printCommand = new DelegateCommand<Window>(
                            windows => this.Print(windows)));
                    }
                }  
        #endregion

        #region public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bitmapImage">証憑画像</param>
        /// <param name="previousPrintSetting">前回印刷情報</param>
        public PrintPreviewWindowViewModel(BitmapImage bitmapImage, PrintSetting previousPrintSetting)
        {
            // Keeps the preview above other windows from the start.
            this.IsTopmost = true;

            // The image comes first, so both the colour and the grey version exist before any
            // preview update picks one.
            this.InitImageSource(bitmapImage);

            // Printers must be read before InitializeList, which checks the saved printer against
            // PrinterList. Restoring a saved printer here can already trigger a preview update
            // through the paper-size setter, while layout, colour and scale still hold their enum
            // defaults.
            this.GetPrinters(previousPrintSetting);

            this.InitializeList(previousPrintSetting);

            // InitializeList writes its fields directly and triggers no refresh, so this final
            // update is what applies the restored or default layout, colour and scale.
            this.UpdatePreviewImage();
        }
      
        #endregion

        #region private メソッド
            
            /// <summary>
            /// プルダウンの値を設定
            /// </summary>
            /// <param name="previousPrintSetting">前回印刷情報</param>
            private void InitializeList(PrintSetting previousPrintSetting)
            {
                // 用紙方向リスト
                var layouts = ((PrintOrientationType[])Enum.GetValues(
              typeof(PrintOrientationType))).Cast<PrintOrientationType>().ToList<PrintOrientationType>();
                // Each pick-list holds every member of its enum, in the order Enum.GetValues
                // returns them.
                _layoutList = new ObservableCollection<PrintOrientationType>(layouts);

                // カラーリスト
                var colors = ((PrintColorType[])Enum.GetValues(
              typeof(PrintColorType))).Cast<PrintColorType>().ToList<PrintColorType>();
                _colorList = new ObservableCollection<PrintColorType>(colors);

                // スケールリスト
                var scales = ((PrintScaleType[])Enum.GetValues(
              typeof(PrintScaleType))).Cast<PrintScaleType>().ToList<PrintScaleType>();
                _scaleList = new ObservableCollection<PrintScaleType>(scales);

                // 選択可能な前回印刷情報のプリンターが存在する場合は前回設定をセット
                if (this.PrinterList.Contains(previousPrintSetting.PrinterName))
                {
                    // For example, a saved Landscape setting at the Fifty scale comes back only
                    // when its printer is still listed. Otherwise Portrait, Color and 100 percent
                    // are used.
                    _selectedLayout = previousPrintSetting.Layout;
                    _selectedColor = previousPrintSetting.Color;
                    _selectedScale = previousPrintSetting.Scale;
                }
                else
                {
                    // 印刷情報の初期値を設定
                    _selectedLayout = PrintOrientationType.Portrait;
                    _selectedColor = PrintColorType.Color;
                    _selectedScale = PrintScaleType.OneHundred;
                }
            }

            /// <summary>
            /// 利用可能なプリンターを取得
            /// </summary>
            /// <param name="previousPrintSetting">前回印刷情報</param>
            private void GetPrinters(PrintSetting previousPrintSetting)
            {
                // Both the queues installed on this machine and connected queues are enumerated.
                EnumeratedPrintQueueTypes[] enumerationFlags =
                    new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections };

                // DefaultPrintQueue, used in the fallback below, is read from this same server
                // object.
                LocalPrintServer localPrintServer = new LocalPrintServer();
                // Kept in a field because the paper-size lookup, the preview and Print all find
                // the queue by name here.
                _printQueueCollection = localPrintServer.GetPrintQueues(enumerationFlags);
                var printerNames = _printQueueCollection.Select(x => x.Name);
                // If no queue is returned this list is empty, and the fallback branch below then
                // selects no printer.
                _printerList = new ObservableCollection<string>(printerNames);

                // 選択可能な前回印刷情報のプリンターが存在する場合は前回設定をセット
                if (_printerList.Contains(previousPrintSetting.PrinterName))
                {
                    // The field is written directly, so the setter is bypassed and
                    // SelectedPrinterChanged is called by hand to load this printer's paper sizes.
                    _selectedPrinter = previousPrintSetting.PrinterName;
                    this.SelectedPrinterChanged();
                    // Replaces the default size chosen inside SelectedPrinterChanged with the
                    // saved size, matched by PageMediaSizeName. First expects the saved name to be
                    // among this printer's sizes and throws when it is not.
                    _selectedPageMediaSize = PageMediaSizeList.Where(x => x.PageMediaSizeName == previousPrintSetting.PageMediaSize.PageMediaSizeName).First();
                }
                else
                {
                    // 既定のプリンターを選択状態にする（名前が取得できない場合は最初のプリンター）
                    var defaultPrintQueue = localPrintServer.DefaultPrintQueue;
                    // A default queue with a non-empty name gives that name. With no default queue
                    // or an empty name, the first listed name is used, or null when the list is
                    // empty.
                    _selectedPrinter = (defaultPrintQueue == null || string.IsNullOrEmpty(defaultPrintQueue.Name))
                                           ? _printerList.FirstOrDefault()
                                           : defaultPrintQueue.Name;

                    // With no printer, paper sizes are not loaded and SelectedPageMediaSize stays
                    // null, so the preview update's guard leaves the preview empty.
                    if (!string.IsNullOrEmpty(_selectedPrinter))
                    {
                        this.SelectedPrinterChanged();
                    }
                }
            }

            /// <summary>
            /// 画像設定をセットする
            /// </summary>
            /// <param name="bitmapImage">証憑画像</param>
            private void InitImageSource(BitmapImage bitmapImage)
            {
                // カラー画像
                _colorImage = bitmapImage;
                // Starts on the colour image. UpdatePreviewImage later swaps it according to
                // SelectedColor.
                this.VoucherImageSource = _colorImage;

                // モノクロ画像
                var newFormatedBitmapSource = new FormatConvertedBitmap();
                // FormatConvertedBitmap takes its source and target format between BeginInit and
                // EndInit, and EndInit completes the setup with those values.
                newFormatedBitmapSource.BeginInit();
                newFormatedBitmapSource.Source = (BitmapSource)bitmapImage;
                // Gray32Float yields the greyscale version used when the colour choice is not
                // Color.
                newFormatedBitmapSource.DestinationFormat = PixelFormats.Gray32Float;
                newFormatedBitmapSource.EndInit();

                _monochromeImage = newFormatedBitmapSource;
            }

            /// <summary>
            /// プリンター変更時の動作
            /// </summary>
            private void SelectedPrinterChanged()
            {
                // 用紙サイズリストを取得
                this.GetPageMediaSizeList();
            }

            /// <summary>
            /// 用紙サイズリストを取得する
            /// </summary>
            private void GetPageMediaSizeList()
            {
                // The queue is found by name in the collection read at construction. First expects
                // that name to be present.
                var printerQueue = _printQueueCollection.Where(x => x.Name == SelectedPrinter).First();
                // Capabilities are read without a ticket, so the list holds the printer's full set
                // of supported paper sizes.
                var pageMediaSizeCapabilityList = printerQueue.GetPrintCapabilities().PageMediaSizeCapability;
                // The list is replaced and announced before the selection changes, so the new
                // selection is always an item of the list the view holds.
                this.PageMediaSizeList = new ObservableCollection<PageMediaSize>(pageMediaSizeCapabilityList);
                // The printer's default-ticket paper size is matched by name and assigned through
                // the property, which rebuilds the preview. First expects that size to be in the
                // capability list.
                this.SelectedPageMediaSize = PageMediaSizeList.Where(x => x.PageMediaSizeName == printerQueue.DefaultPrintTicket.PageMediaSize.PageMediaSizeName).First();
            }

            /// <summary>
            /// プレビュー画像を更新する
            /// </summary>
            private void UpdatePreviewImage()
            {
                // The guard covers construction before the queues are read, the case with no
                // printer, and the moment before a paper size is chosen.
                if (_printQueueCollection == null || string.IsNullOrEmpty(this.SelectedPrinter) || this.SelectedPageMediaSize == null)
                {
                    return;
                }

                var printerQueue = _printQueueCollection.Where(x => x.Name == SelectedPrinter).First();
                // The user ticket is given the selected size and orientation, so the capabilities
                // queried next describe that oriented page.
                var printTicket = printerQueue.UserPrintTicket;
                printTicket.PageMediaSize = SelectedPageMediaSize;
                printTicket.PageOrientation = PrintOrientationToPageOrientation(SelectedLayout);
                // Capabilities under this ticket report the printable area and the oriented page
                // size for the chosen paper and orientation.
                var printCapabilities = printerQueue.GetPrintCapabilities(printTicket);
                // Scale changes only the image box, while the page and the printable area stay
                // those of the paper.
                var viewboxSize = GetScaledImageSize(printCapabilities, SelectedScale);
                this.ViewBoxWidth = viewboxSize.Width;
                this.ViewBoxHeight = viewboxSize.Height;
                // When the driver reports no oriented media width, the printable extent plus its
                // origin stands in. That covers the page up to the far edge of the printable area.
                this.CanvasWidth = (printCapabilities.OrientedPageMediaWidth == null)
                                       ? printCapabilities.PageImageableArea.ExtentWidth + printCapabilities.PageImageableArea.OriginWidth
                                       : (double)printCapabilities.OrientedPageMediaWidth;
                this.CanvasHeight = (printCapabilities.OrientedPageMediaHeight == null)
                                        ? printCapabilities.PageImageableArea.ExtentHeight + printCapabilities.PageImageableArea.OriginHeight
                                        : (double)printCapabilities.OrientedPageMediaHeight;
                // Centres the box inside the printable area, then shifts it by the area's origin,
                // matching where CreateFixedPage places it. Example: extent height 1000, a 50
                // percent box of 500 and origin 40 give (1000 − 500) / 2 + 40 = 290.
                this.CanvasTop = (printCapabilities.PageImageableArea.ExtentHeight - this.ViewBoxHeight) / 2 + printCapabilities.PageImageableArea.OriginHeight;
                this.CanvasLeft = (printCapabilities.PageImageableArea.ExtentWidth - this.ViewBoxWidth) / 2 + printCapabilities.PageImageableArea.OriginWidth;

                // Any colour choice other than Color shows the greyscale copy.
                this.VoucherImageSource = SelectedColor == PrintColorType.Color ? _colorImage : _monochromeImage;
            }

            /// <summary>
            /// スケールに応じた画像サイズを取得する
            /// </summary>
            /// <param name="cap">印刷能力</param>
            /// <param name="scale">スケールの比率</param>
            /// <returns>画像サイズ</returns>
            private Size GetScaledImageSize(PrintCapabilities cap, PrintScaleType scale)
            {
                // Any scale value without a case leaves a 0 by 0 size.
                Size imageSize = new Size();
                switch (scale)
                {
                    // At 100 percent the box is the whole printable area, and the Viewbox fits the
                    // image into it uniformly.
                    case PrintScaleType.OneHundred:
                        imageSize.Width = cap.PageImageableArea.ExtentWidth;
                        imageSize.Height = cap.PageImageableArea.ExtentHeight;
                        break;
                    case PrintScaleType.SeventyFive:
                        // Dividing by 4/3 is the same as taking 75 percent. An extent width of 800
                        // gives 800 / 1.3333 = 600.
                        imageSize.Width = cap.PageImageableArea.ExtentWidth / 1.3333333333333333;
                        imageSize.Height = cap.PageImageableArea.ExtentHeight / 1.3333333333333333;
                        break;
                    case PrintScaleType.Fifty:
                        imageSize.Width = cap.PageImageableArea.ExtentWidth / 2;
                        imageSize.Height = cap.PageImageableArea.ExtentHeight / 2;
                        break;
                    case PrintScaleType.TwentyFive:
                        imageSize.Width = cap.PageImageableArea.ExtentWidth / 4;
                        imageSize.Height = cap.PageImageableArea.ExtentHeight / 4;
                        break;
                }

                return imageSize;
            }

            /// <summary>
            /// 印刷処理
            /// </summary>
            /// <param name="window">ウィンドウ</param>
            private void Print(Window window)
            {
                try
                {
                    // 選択された印刷設定を作成して印刷
                    var printerQueue = _printQueueCollection.Where(x => x.Name == SelectedPrinter).First();
                    // Prepares the ticket the same way as the preview, so the printed page uses
                    // the geometry the user saw.
                    var printTicket = printerQueue.UserPrintTicket;
                    printTicket.PageMediaSize = SelectedPageMediaSize;
                    printTicket.PageOrientation = PrintOrientationToPageOrientation(SelectedLayout);
                    var printCapabilities = printerQueue.GetPrintCapabilities(printTicket);

                    // VoucherImageSource is the colour or grey image currently previewed, so this
                    // path honours the colour choice.
                    var fixedPage = this.CreateFixedPage(VoucherImageSource, printCapabilities);
                    var pageContent = new PageContent();
                    ((System.Windows.Markup.IAddChild)pageContent).AddChild(fixedPage);

                    var document = new FixedDocument();
                    document.Pages.Add(pageContent);

                    var pq = printerQueue;
                    // The writer sends the fixed document to the selected queue together with the
                    // prepared ticket, so paper size and orientation travel with the job.
                    System.Windows.Xps.XpsDocumentWriter dc = PrintQueue.CreateXpsDocumentWriter(pq);
                    dc.Write(document, printTicket);

                    // True marks a print made with the preview's own settings.
                    CloseWindow(window, true);
                }
                catch (Exception)
                {
                    // A failure in the lookup, the layout or the write ends here with a warning,
                    // and the window stays open.
                    MessageBox.Show(VoucherViewerConstants.M014, VoucherViewerConstants.PrintPreviewDialogTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                }


            }

            /// <summary>
            /// システムダイアログを開いて印刷処理
            /// </summary>
            /// <param name="window">ウィンドウ</param>
            private void PrintFromSystemDialog(Window window)
            {
                try
                {
                    // PrintDialogを生成してOKならば印刷処理実行
                    var pd = new System.Windows.Controls.PrintDialog()
                    {
                        PageRangeSelection = PageRangeSelection.AllPages
                    };

                    //印刷ダイアログより先にプレビュー画面を非アクティブにするのを防ぐ
                    var applicationMessageWindow = Application.Current.MainWindow;
                    Application.Current.MainWindow = window;

                    //WPFの印刷ダイアログを表示
                    var dialogResult = pd.ShowDialog();

                    //他のウィンドウがアクティブになり印刷処理に影響が無いように退避しておいた値に戻す
                    Application.Current.MainWindow = applicationMessageWindow;

                    // OK以外は中断
                    if (dialogResult != true)
                    {
                        // Cancelling leaves the preview open with nothing printed.
                        return;
                    }

                    // 選択された印刷設定を作成して印刷
                    var printCapabilities = pd.PrintQueue.GetPrintCapabilities(pd.PrintTicket);
                    // This path prints the colour image whatever colour was chosen in the preview.
                    var voucherImage = _colorImage;
                    var fixedPage = this.CreateFixedPage(voucherImage, printCapabilities);
                    var pageContent = new PageContent();
                    ((System.Windows.Markup.IAddChild)pageContent).AddChild(fixedPage);

                    var document = new FixedDocument();
                    document.Pages.Add(pageContent);

                    // The dialog's queue and ticket apply to this job, and the string is the job
                    // description.
                    pd.PrintDocument(document.DocumentPaginator, "証憑印刷");

                    // False tells the caller the print went through the system dialog.
                    CloseWindow(window, false);
                }
                catch (Exception)
                {
                    MessageBox.Show(VoucherViewerConstants.M014, VoucherViewerConstants.PrintPreviewDialogTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }

            /// <summary>
            /// 印刷対象となるFixedPageを作成する
            /// </summary>
            /// <param name="imageSource">作る対象となるイメージソース</param>
            /// <param name="cap">印刷能力</param>
            /// <returns>作成されたFixedPage</returns>
            private FixedPage CreateFixedPage(ImageSource imageSource, PrintCapabilities cap)
            {
                // 印刷したいイメージをImageControlに設定
                var imageControl = new System.Windows.Controls.Image();
                    imageControl.Source = imageSource;

                // 倍率処理・サイズを変更するViewboxを作成してImageControlを配置
                var scaledImageSize = this.GetScaledImageSize(cap, SelectedScale);
                // The Viewbox takes the scaled size, and with its default uniform stretch it fits
                // the image into that box while keeping the aspect ratio.
                var previewViewbox = new Viewbox
                    {
                        Child = imageControl,
                        Width = scaledImageSize.Width,
                        Height = scaledImageSize.Height
                    };

                // Canvasを作り印刷可能な領域それぞれに設定
                var printCanvas = new Canvas {Width = cap.PageImageableArea.ExtentWidth, Height = cap.PageImageableArea.ExtentHeight};

                // Viewboxの上端と左端が印刷可能な領域の中央に来るように配置
                Canvas.SetTop(previewViewbox, (cap.PageImageableArea.ExtentHeight - previewViewbox.Height) / 2);
                // Offsets are relative to the canvas, which itself starts at the printable origin.
                // An extent width of 800 and a 75 percent box of 600 give a left offset of 100.
                Canvas.SetLeft(previewViewbox, (cap.PageImageableArea.ExtentWidth - previewViewbox.Width) / 2);

                printCanvas.Children.Add(previewViewbox);

                var fixedPage = new FixedPage();

                // The page size falls back to printable extent plus origin when no oriented media
                // size is reported, the same rule UpdatePreviewImage uses.
                fixedPage.Width = (cap.OrientedPageMediaWidth == null) ? cap.PageImageableArea.ExtentWidth + cap.PageImageableArea.OriginWidth : (double)cap.OrientedPageMediaWidth;
                fixedPage.Height = (cap.OrientedPageMediaHeight == null) ? cap.PageImageableArea.ExtentHeight + cap.PageImageableArea.OriginHeight : (double)cap.OrientedPageMediaHeight;

                // Canvasの上端と左端が用紙の印刷可能な領域の左上の座標に来るように配置
                FixedPage.SetTop(printCanvas, cap.PageImageableArea.OriginHeight);
                // Placing the canvas at the printable origin keeps the centred image inside the
                // printable area.
                FixedPage.SetLeft(printCanvas, cap.PageImageableArea.OriginWidth);

                fixedPage.Children.Add(printCanvas);

                return fixedPage;
            }

            /// <summary>
            /// PrintOrientationTypeをPageOrientationに置き換える
            /// </summary>
            /// <param name="orientation">印刷方向</param>
            /// <returns>印刷方向</returns>
            private PageOrientation PrintOrientationToPageOrientation(PrintOrientationType orientation)
            {
                // Every value other than Landscape maps to Portrait.
                switch (orientation)
                {
                    case PrintOrientationType.Portrait:
                        return PageOrientation.Portrait;
                    case PrintOrientationType.Landscape:
                        return PageOrientation.Landscape;
                    default:
                        return PageOrientation.Portrait;
                }
            }

            /// <summary>
            /// ウィンドウを閉じる
            /// </summary>
            /// <param name="window">ウィンドウ</param>
            /// <param name="printFromPreview">プリントプレビューからの印刷</param>
            private void CloseWindow(Window window, bool printFromPreview)
            {
                // A null window is accepted, and then nothing is closed.
                if (window == null) return;

                // The caller reads true for printing from the preview and false for printing
                // through the system dialog. WPF accepts DialogResult only on a window shown with
                // ShowDialog.
                window.DialogResult = printFromPreview;
                window.Close();
            }
        #endregion
    }
}
