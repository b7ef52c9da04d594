/*
 * Code-behind for the slide board that shows the detail list bound to the presenter's ViewModel.
 * Initialize must follow the presenter's LoadData, because it takes ViewModel as DataContext and
 * subscribes to its PropertyChanged. The ViewModel then requests focus by raising pseudo property
 * names. OnLoad sets up the explanatory panels, the 軽減税率対象 footer rows and the initial focus.
 * Commit flushes the focused edit and calls the presenter's Update. Ctrl+Enter on the button
 * raises RequestSlideOut and sets RequestedSlidOut, which the presenter forwards.
 */
using System;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using System.ComponentModel;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard
{
    /// <summary>
    /// 売上（収入）金額内訳　ビュー
    /// </summary>
    public partial class UriageShiireMeisaiView : UserControl, IUriageShiireMeisaiView
    {
        private IUriageShiireMeisaiPresenter _presenter;

        public UriageShiireMeisaiView()
        {
            InitializeComponent();
        }


        #region "プロパティ"

        #region IView メンバ

        public void Initialize(IBasePresenter presenter)
        {
            _presenter = presenter as IUriageShiireMeisaiPresenter;
            this.DataContext = _presenter.ViewModel;
            _presenter.ViewModel.PropertyChanged += new PropertyChangedEventHandler(ViewModel_PropertyChanged);
        }

        // View向け、モデルより値が変更された要求
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // These names are not real properties: a row's 登録番号SetFocus or 取引先名SetFocus flag marks
            // the target. Only the first flagged row is handled.
            switch (e.PropertyName)
            {
                case "明細リスト_登録番号SetFocus":
                    for (int i = 0; i < _presenter.ViewModel.明細リスト.Count; i++)
                    {
                        if (_presenter.ViewModel.明細リスト[i].登録番号SetFocus)
                        {
                            // The flag is cleared before focusing, so the same row is not picked
                            // again on the next request.
                            _presenter.ViewModel.明細リスト[i].ResetFocus();
                            TorokuHojinNumberFocus(i);
                            return;
                        }
                    }
                    break;
                case "明細リスト_取引先名SetFocus":
                    for (int i = 0; i < _presenter.ViewModel.明細リスト.Count; i++)
                    {
                        if (_presenter.ViewModel.明細リスト[i].取引先名SetFocus)
                        {
                            _presenter.ViewModel.明細リスト[i].ResetFocus();
                            TorihikiNameFocus(i);
                            return;
                        }
                    }
                    break;
            }
        }

        private void TorokuHojinNumberFocus(int rowIndex)
        {
            // ContainerFromIndex yields null for a row whose container has not been generated, and
            // then nothing is focused.
            var container = itc明細.ItemContainerGenerator.ContainerFromIndex(rowIndex) as ContentPresenter;
            if (container != null)
            {
                (container.ContentTemplate.FindName("tntTorokuHojinNumber", container) as TorokuHojinNumberTextBox).Focus();
            }
        }

        private void TorihikiNameFocus(int rowIndex)
        {
            var container = itc明細.ItemContainerGenerator.ContainerFromIndex(rowIndex) as ContentPresenter;
            if (container != null)
            {
                (container.ContentTemplate.FindName("ltbTorihikiName", container) as CommonApp.WPF.Control.Misc.LimitTextBox).Focus();
            }
        }

        #endregion

        /// <summary>
        /// Acts only while Ctrl+Enter is held; a plain click is left unhandled.
        /// </summary>
        void KenshoButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }
        }

        private bool HandleKeyDownCtrlEnter()
        {
            // スライディングボードを閉じる
            if (KeyboardHelper.IsPressedKeyCtrlEnter())
            {
                OnRequestSlideOut(false);
                // Set after the event is raised; the presenter's RequestedSlidOut reads this flag.
                RequestedSlidOut = true;
                return true;
            }
            return false;
        }

        private void OnRequestSlideOut(bool isCancel)
        {
            if (RequestSlideOut != null)
            {
                RequestSlideOut(this, new CancelEventArgs(isCancel));
            }
        }

        #endregion

        #region "IRequestableContent メンバ"

        /// <summary>
        /// スライディングボードを閉じる要求
        /// </summary>
        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// Viewから閉じる要求があったか
        /// </summary>
        public bool RequestedSlidOut
        {
            get;
            private set;
        }

        #endregion

        #region "IBoardContent メンバ"

        /// <summary>
        /// スライディングボードを閉じるのに許可を求められた場合の処理
        /// </summary>
        /// <returns>許可し、ボードを閉じる</returns>
        public bool Commit()
        {
            //一応、完了時でも現在のフォーカスを抜けておく。
            //フォーカスが抜けなければ、変更が反映されないため、
            //キーボードのフォーカスを次に移動してから反映処理を実行する
            FocusUtility.MoveKeyboardFocusToNext();
            _presenter.Update();
            // Always allows the board to close.
            return true;
        }

        /// <summary>
        /// スライディングボードのキャンセル時の処理
        /// </summary>
        public void Cancel()
        {
        }

        public void OnLoad()
        {
            if (_presenter.ViewModel.売上説明文可視)
            {
                stp売上説明文.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // The height is zeroed as well as the panel being collapsed; the 仕入 panel below is
                // handled the same way.
                stp売上説明文.Visibility = System.Windows.Visibility.Collapsed;
                stp売上説明文.Height = 0;
            }

            if (_presenter.ViewModel.仕入説明文可視)
            {
                stp仕入説明文.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                stp仕入説明文.Visibility = System.Windows.Visibility.Collapsed;
                stp仕入説明文.Height = 0;
            }

            //軽減税率対象額 フッタ表示設定
            if (_presenter.ViewModel.軽減税率対象額可視)
            {
                // The editable case shows footer row index 2. The non-editable case shows index 3
                // and disables numUchiKeigenTaisho. Showing a row copies row 1's height, and
                // hiding it sets 0. For example, the 青色 cases have 可視 false, so both rows get 0.
                if (_presenter.ViewModel.軽減税率対象額編集可否)
                {
                    //可視 編集可 ：フッタ3行目を表示
                    this._grdフッタ.RowDefinitions[2].Height = this._grdフッタ.RowDefinitions[1].Height;
                    this._grdフッタ.RowDefinitions[3].Height = new System.Windows.GridLength(0);
                }
                else
                {
                    //可視 編集不可：フッタ4行目を表示、入力不可
                    this._grdフッタ.RowDefinitions[2].Height =  new System.Windows.GridLength(0);
                    this._grdフッタ.RowDefinitions[3].Height = this._grdフッタ.RowDefinitions[1].Height;
                    this.numUchiKeigenTaisho.IsEnabled = false;

                }
            }
            else
            {
                //非可視      ：フッタ3行目・4行目を非表示、入力不可
                this._grdフッタ.RowDefinitions[2].Height =  new System.Windows.GridLength(0);
                this._grdフッタ.RowDefinitions[3].Height = new System.Windows.GridLength(0);
                this.numUchiKeigenTaisho.IsEnabled = false;

            }
            // 「うち軽減税率対象」を入力できる場合はそこにフォーカス
            if (_presenter.ViewModel.軽減税率対象モード
                && _presenter.ViewModel.軽減税率対象額可視
                && _presenter.ViewModel.軽減税率対象額編集可否)
            {
                // Taken only when the mode is on and the footer is visible and editable.
                this.numUchiKeigenTaisho.Focus();
            }
            else
            {
                // 上記以外は通常通り　明細先頭
                TorokuHojinNumberFocus(0);
            }

            // Set after the focus step, so the initial Focus call can still land; afterwards
            // numUchiKeigenTaisho is not focusable.
            this.numUchiKeigenTaisho.Focusable = false;

        }

        #region "マルチHELP制御"

        public string Title
        {
            get
            {
                // Read from the ViewModel, so it follows whichever list type LoadData built.
                return _presenter.ViewModel.明細タイトル;
            }
        }

        public bool HasHelpAction
        {
            get
            {
                // Help is always offered; the presenter picks the topic from the list type.
                return true;
            }
        }

        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        #endregion

        #endregion
    }
}
