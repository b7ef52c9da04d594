/*
 * Code-behind for the carry-forward loss sliding board. Initialize takes the presenter, lets it
 * expand the starting block and binds its view model as DataContext; OnLoad then focuses the first
 * input of the first year column in that block. Commit runs the presenter's check, and on a
 * blue/white conflict it shows a message, focuses the offending year column and returns false
 * without saving; otherwise it saves through the presenter. The block chosen at Initialize also
 * decides which element GetScrollTarget returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard
{
    /// <summary>
    /// HonnenKurikoshiSonshitsuSlidingBoard.xaml の相互作用ロジック
    /// </summary>
    public partial class HonnenKurikoshiSonshitsuSlidingBoard : SlidingBoardCtrlBase, IHonnenKurikoshiSonshitsuView
    {
        /// <summary>
        /// Set in Initialize by a cast; every other member relies on Initialize having run first.
        /// </summary>
        private HonnenKurikoshiSonshitsuPresenter _presenter;

        /// <summary>
        /// Block passed to Initialize; OnLoad reuses it for the initial focus and GetScrollTarget
        /// for the scroll element.
        /// </summary>
        private HonnenKurikoshiSonshitsuBlockType _openedBlock;

        public HonnenKurikoshiSonshitsuSlidingBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 各種初期化処理
        /// </summary>
        /// <param name="presenter"></param>
        public void Initialize(IBasePresenter presenter, HonnenKurikoshiSonshitsuBlockType openBlock)
        {
            _presenter = presenter as HonnenKurikoshiSonshitsuPresenter;
            // The presenter expands blocks before DataContext is set, so the first binding already
            // sees the expanded flags.
            _presenter.InitOpenBlock(openBlock);
            _openedBlock = openBlock;
            DataContext = _presenter.BindData;
        }

        public void Initialize(IBasePresenter presenter)
        {
            // Without an explicit block, table one is opened.
            this.Initialize(presenter, HonnenKurikoshiSonshitsuBlockType.第一表);
        }

        /// <summary>
        /// 当ボードクローズ時の後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 保存ボタンクリック。
        /// </summary>
        /// <returns>確定できたら true。できなかったら false</returns>
        /// <remarks>
        /// 入力できていないなどの確定不可な場合は false を返すこと。
        /// メッセージの表示は呼出し側で行います。
        /// </remarks>
        public bool Commit()
        {
            FocusUtility.ForceFocus(this);
            // errorBlock starts as 第一表, and DataCheck overwrites it only on failure.
            int errorNenbun = 0;
            HonnenKurikoshiSonshitsuBlockType errorBlock = HonnenKurikoshiSonshitsuBlockType.第一表;
            // Only the AoShiroInput result blocks saving. The board's Title is the message
            // caption, and focus moves to the conflicting year column in the reported block.
            if (_presenter.DataCheck(ref errorNenbun,ref errorBlock)
                == HonnenKurikoshiSonshitsuPresenter.Errors.AoShiroInput)
            {
                _messageBox.Show(Window.GetWindow(this), "純損失の入力で、青色の場合と白色の場合の両方に金額が入力されている年分があります。", this.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                Focus(errorNenbun, errorBlock);
                return false;
            }
            // Save's result is not checked; once the check passes, Commit always returns true.
            _presenter.Save();
            return true;
        }

        /// <summary>
        /// 取消ボタン時の後処理
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// ロード完了時の処理
        /// </summary>
        public void OnLoad()
        {
            // Focuses year column 0 of the block the board was opened with.
            Focus(0, _openedBlock);
        }

        /// <summary>
        /// 先頭フォーカス設定
        /// </summary>
        /// <param name="nenbun">年分</param>
        /// <param name="block">表</param>
        /// <remarks>
        /// ビュー初期化時に呼ばれるデフォルトの
        /// フォーカス設定と同様の効果が得られます。
        /// </remarks>
        public void Focus(int nenbun, HonnenKurikoshiSonshitsuBlockType block)
        {
            // 年分のデータ
            var dataSet = _presenter.BindData;

            // ブロックの項目カレント変更
            ItemsControl targetHyou = null;
            // Maps the block to its items control; for the listed-stock block it falls back to the
            // table three items when that block is hidden, and any other value returns without
            // moving focus. nenbun is then the item index of the year column, and the NumBox
            // inside the template part named firstElement gets focus, so that column's container
            // must already be generated.
            switch (block)
            {
                case HonnenKurikoshiSonshitsuBlockType.第一表:
                    targetHyou = block1_items;
                    break;
                case HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等:
                    if (dataSet.IsBlockVisible[(int)HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等])
                    {
                        targetHyou = block2_items;
                    }
                    else
                    {
                        targetHyou = block3_items;
                    }
                    break;
                case HonnenKurikoshiSonshitsuBlockType.第三表:
                    targetHyou = block3_items;
                    break;
                case HonnenKurikoshiSonshitsuBlockType.第四表:
                    targetHyou = block4_items;
                    break;
                default:
                    return;
            }

            // 表内の年分の列を取得
            ContentPresenter presenter = targetHyou.ItemContainerGenerator.ContainerFromIndex(nenbun) as ContentPresenter;

            // 列内の最上位置にある数値入力項目にフォーカスを設定する
            FocusUtility.ForceFocus(VisualUtility.FindVisualChild<NumBox>(presenter.ContentTemplate.FindName("firstElement", presenter) as ContentControl));
        }

        public event EventHandler<CancelEventArgs> RequestSlideOut;

        protected void OnRequestSlideOut()
        {
            if (RequestSlideOut != null)
            {
                // Cancel is preset to true in the arguments every handler receives.
                RequestSlideOut(this, new CancelEventArgs(cancel: true));
            }
        }

        /// <summary>
        /// ヘルプファイルで使用されるトピックのタイトルを保持するプロパティです。
        /// </summary>
        public string Title
        {
            get
            {
                // Also serves as the caption of the error message Commit shows.
                return "本年分で差し引く繰越損失額";
            }
        }

        public bool HasHelpAction { get { return true; } }

        public void ExecuteHelpAction() { _presenter.ShowHelp(); }

        public System.Windows.FrameworkElement GetScrollTarget()
        {
            // Table one has no scroll target. For the listed-stock block, index 1 of
            // IsBlockVisible picks the specific investment stock element when visible and
            // otherwise the listed-stock element, which is also the table three target.
            switch (this._openedBlock)
            {
                case HonnenKurikoshiSonshitsuBlockType.第一表:
                    return null;
                case HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等:
                    return this._presenter.BindData.IsBlockVisible[1] ? 前年分以前から繰り越された損失額_特定投資株式 : 前年分以前から繰り越された損失額_上場株式等;
                case HonnenKurikoshiSonshitsuBlockType.第三表:
                    return 前年分以前から繰り越された損失額_上場株式等;
                case HonnenKurikoshiSonshitsuBlockType.第四表:
                    return 前年分以前から繰り越された損失額_先物取引;
                default:
                    return null;
            }
        }

        private void InAccordionBar_GotFocus(object sender, RoutedEventArgs e)
        {
            // Finds the AccordionBar that owns the focused element: the source itself or its
            // nearest visual ancestor.
            var element = e.Source as FrameworkElement;
            var accordianbar = element as AccordionBar;
            if (element is AccordionBar == false)
            {
                accordianbar = element.FindVisualAnscestor<AccordionBar>();
            }
            // Click以外からのフォーカスでは開かない
            if (e.OriginalSource is System.Windows.Controls.Primitives.ToggleButton)
            {
                // When focus lands on a ToggleButton while any mouse button is held, the handler
                // returns and IsExpanded is left untouched; focus that arrives any other way, such
                // as by keyboard, expands the bar.
                if (System.Windows.Input.Mouse.LeftButton == MouseButtonState.Pressed ||
                System.Windows.Input.Mouse.RightButton == MouseButtonState.Pressed ||
                System.Windows.Input.Mouse.MiddleButton == MouseButtonState.Pressed)
                {
                    return;
                }
            }
            accordianbar.IsExpanded = true;
        }
    }
}
