/*
 * Shows the radio-button panel where the user picks which copies to print, and keeps that pick in
 * step with the print view model resolved from Unity under "法定調書合計表#". The model class holds one
 * flag per button; setting any flag to true clears the other two, and PrintTarget converts between
 * the flags and the 合計表印刷対象 value. InitControl pushes the view model's value into the flags, and
 * the Checked handler writes the value derived from the flags back. SaveConfig stores nothing,
 * because the choice lives in the view model.
 */
using System.Windows;
using System.Windows.Controls;
using CommonApp.WPF.Control.Misc;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.BizService.Interface;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Results;
using Obtato.Kyuyo.Nencho.Dialogs;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.ServiceContract.Interface;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Controls
{
    /// <summary>
    /// HouteiChoshoGoukeihyoPrintTargetControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HouteiChoshoGoukeihyoPrintTargetControl : PrintControlBase, IGenericControl
    {
        /// <summary>
        /// Used to resolve the shared print view model on initialization and on each radio-button
        /// check.
        /// </summary>
        private IUnityContainer container;
        /// <summary>
        /// Set as DataContext, so the XAML radio buttons bind to its three flag properties.
        /// </summary>
        private HouteiChoshoGoukeihyoPrintTargetModel targetModel;

        // ****************************************************
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        // ****************************************************
        public HouteiChoshoGoukeihyoPrintTargetControl(IUnityContainer container)
        {
            InitializeComponent();
            this.container = container;
            this.targetModel = new HouteiChoshoGoukeihyoPrintTargetModel();
            this.DataContext = this.targetModel;
        }

        // ****************************************************
        /// <summary>
        /// グループヘッダー
        /// </summary>
        // ****************************************************
        public string GroupHeader
        {
            get { return "印刷対象を選択しましょう"; }
        }

        // ****************************************************
        /// <summary>
        /// 画面の初期化処理
        /// </summary>
        // ****************************************************
        public void InitControl()
        {
            // PrintViewModelが持っている設定内容を表示する
            var printViewModel = this.container.Resolve<HouteiChoshoGokeihyoPrintViewModel>("法定調書合計表#");
            // Setting PrintTarget sets the matching flag to true, which clears the other two and
            // notifies the bindings, so the right button appears checked.
            this.targetModel.PrintTarget = printViewModel.PrintTarget;
        }

        // ****************************************************
        /// <summary>
        /// 設定保存処理
        /// </summary>
        // ****************************************************
        public void SaveConfig()
        {
            // このパネルでは保存処理は必要ない。
        }

        // ******************************************************
        /// <summary>
        /// 印刷対象（Radioボタン）のチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // ******************************************************
        private void PrintTargetRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // PrintViewModelの内容を変更する。
            var printViewModel = this.container.Resolve<HouteiChoshoGokeihyoPrintViewModel>("法定調書合計表#");
            // The value is computed from the flags at the moment of the event, e.g. with only the
            // file-copy flag set this writes 控用のみ.
            printViewModel.PrintTarget = this.targetModel.PrintTarget;
        }
    }

    // *******************************************************************
    /// <summary>
    /// モデルクラス
    /// </summary>
    // *******************************************************************
    public class HouteiChoshoGoukeihyoPrintTargetModel : NotifyPropertyChangedObject
    {
        // 選択ボタンの状態を判別する
        private bool _allRadioButtonChecked;
        /// <summary>
        /// Together with _allRadioButtonChecked and _hikaeRadioButtonChecked, at most one is true
        /// after any setter assigns true; all three can be false.
        /// </summary>
        private bool _teisyutuRadioButtonChecked;
        private bool _hikaeRadioButtonChecked;

        // *************************************************************
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // *************************************************************
        public HouteiChoshoGoukeihyoPrintTargetModel()
        {
        }

        // *************************************************************
        /// <summary>
        /// 印刷対象
        /// </summary>
        // *************************************************************
        public 合計表印刷対象 PrintTarget
        {
            get
            {
                // The file-copy flag is checked first, then the submission flag; if neither is
                // set, including a fresh model with all three false, the result is 提出用と控用.
                if (this.HikaeRadioButtonChecked)
                {
                    return 合計表印刷対象.控用のみ;
                }
                else if (this.TeisyutuRadioButtonChecked)
                {
                    return 合計表印刷対象.提出用のみ;
                }
                return 合計表印刷対象.提出用と控用;
            }
            set
            {
                switch (value)
                {
                    // Each case sets one flag to true, and that flag's setter clears the others;
                    // no flag is ever set to false here.
                    case 合計表印刷対象.提出用と控用:
                        this.AllRadioButtonChecked = true;
                        break;
                    case 合計表印刷対象.提出用のみ:
                        this.TeisyutuRadioButtonChecked = true;
                        break;
                    case 合計表印刷対象.控用のみ:
                        this.HikaeRadioButtonChecked = true;
                        break;
                    // A value outside the three cases leaves the flags, and so the getter's
                    // result, unchanged.
                    default:
                        break;
                }
            }
        }

        #region ***　状態プロパティ　***
        // ***************************************************************
        /// <summary>
        /// 全部の状態
        /// </summary>
        // ***************************************************************
        public bool AllRadioButtonChecked
        {
            get
            {
                return _allRadioButtonChecked;
            }
            set
            {
                // The equality check skips redundant writes, so the three notifications fire only
                // on a real change; setting false clears this flag alone and leaves the others
                // false.
                if (_allRadioButtonChecked != value)
                {
                    _allRadioButtonChecked = value;
                    if (_allRadioButtonChecked)
                    {
                        // 他の状態をfalseにしておく
                        this._teisyutuRadioButtonChecked = false;
                        this._hikaeRadioButtonChecked = false;
                    }
                    // 状態変更の通知を行います。
                    this.NotifyRadioButtonStatesAll();
                }
            }
        }

        // ***************************************************************
        /// <summary>
        /// 提出用の状態
        /// </summary>
        // ***************************************************************
        public bool TeisyutuRadioButtonChecked
        {
            get
            {
                return _teisyutuRadioButtonChecked;
            }
            set
            {
                // Same rule as the all-copies flag: a change to true clears the other two fields,
                // and a change to false only clears this one.
                if (_teisyutuRadioButtonChecked != value)
                {
                    _teisyutuRadioButtonChecked = value;
                    if (_teisyutuRadioButtonChecked)
                    {
                        // 他の状態をfalseにしておく
                        this._allRadioButtonChecked = false;
                        this._hikaeRadioButtonChecked = false;
                    }
                    // 状態変更の通知を行います。
                    this.NotifyRadioButtonStatesAll();
                }
            }
        }

        // ***************************************************************
        /// <summary>
        /// 控用の状態
        /// </summary>
        // ***************************************************************
        public bool HikaeRadioButtonChecked
        {
            get
            {
                return _hikaeRadioButtonChecked;
            }
            set
            {
                // Same rule as the other two flags, for the file-copy-only choice.
                if (_hikaeRadioButtonChecked != value)
                {
                    _hikaeRadioButtonChecked = value;
                    if (_hikaeRadioButtonChecked)
                    {
                        // 他の状態をfalseにしておく
                        this._allRadioButtonChecked = false;
                        this._teisyutuRadioButtonChecked = false;
                    }
                    // 状態変更の通知を行います。
                    this.NotifyRadioButtonStatesAll();
                }
            }
        }
        #endregion

        // **************************************************************
        /// <summary>
        /// すべての状態変更を通知
        /// </summary>
        // **************************************************************
        private void NotifyRadioButtonStatesAll()
        {
            // Notifications are raised for all three properties because the setters change the
            // other two fields silently, and the bound buttons would otherwise show stale states.
            this.NotifyPropertyChanged(() => this.AllRadioButtonChecked);
            this.NotifyPropertyChanged(() => this.TeisyutuRadioButtonChecked);
            this.NotifyPropertyChanged(() => this.HikaeRadioButtonChecked);
        }
    }

}
