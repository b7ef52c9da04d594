/*
 * Code-behind for the form-selection page. Seven QuestionItem controls drive two selectors:
 * selecter takes three flags and fuhyo takes five. The answers, together with a locked (confirmed)
 * flag, are saved through the presenter as a 用紙診断 keyed by each item's Name. Each time the page
 * becomes visible, Load restores answers and lock state; on first use, it clears everything and
 * saves that blank state. Apply locks the questions and commits both selections, and retry unlocks
 * them. isLoading keeps Save from writing during Load or a navigation reload, and makes answer
 * changes update selecter with its animation locked.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls;
using static Obtato.Kaikei.Shotoku.Data.操作ナビ;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    /// <summary>
    /// ShinkokushoSelectContent.xaml の相互作用ロジック
    /// </summary>
    public partial class ShinkokushoSelectContent : UserControl,IShinkokushoSelectContent
    {
        ShinkokushoSelectContentPresenter _presenter;
        /// <summary>
        /// Load maps saved answers back by position in this array while reading them by Name, so
        /// the order and the Names must both match the saved keys.
        /// </summary>
        QuestionItem[] qiList;
        /// <summary>
        /// This value is stored as 確定状態 by Save and restored by Load through Lock or Unlock.
        /// </summary>
        bool isLocked = false;
        bool isLoading = false;

        public ShinkokushoSelectContent()
        {
            InitializeComponent();

            qiList = new QuestionItem[]
            {
                questionItem1, questionItem2, questionItem3, questionItem4, questionItem5, questionItem6, questionItem7
            };

        }
        public ShinkokushoSelectContent(ShinkokushoSelectContentPresenter presenter)
            : this()
        {
            _presenter = presenter;
            this.DataContext = presenter;
            presenter.View = this;

            //アニメーション制御用バインド
            System.Windows.Data.Binding bind1 = new System.Windows.Data.Binding();
            // The path is resolved against DataContext, the presenter. The parameterless
            // constructor creates no such binding.
            bind1.Path = new PropertyPath("HelperObject.IsUseEffect");
            selecter.SetBinding(FormSelecter.IsAnimationEnableProperty, bind1);

            _presenter.NaviTransitionModel.NaviReloadStart += NaviReloadStart;
            _presenter.NaviTransitionModel.NaviReloadFinished += NaviReloadFinished;

        }
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Load runs every time the control turns visible, so the shown answers are refreshed
            // from the presenter on each visit.
            if (e.Property == IsVisibleProperty && (bool)e.NewValue)
            {
                Load();
            }
            base.OnPropertyChanged(e);
        }

        private void QuestionItem_AnswerChanged(object sender, RoutedEventArgs e)
        {
            if (!(sender is QuestionItem)) return;

            // Example: item7 true gives {true, false, true} whatever the others are. Item3 true
            // with item7 false gives {true, true, false}. No answers gives {true, false, false}.
            // The first flag is always true.
            var isDisable = questionItem7.Answer == true;
            var isNoApply = !isDisable && (questionItem1.Answer == true ||
                questionItem2.Answer == true ||
                questionItem3.Answer == true ||
                questionItem4.Answer == true ||
                questionItem5.Answer == true ||
                questionItem6.Answer == true);

            //CheckXmlEnv関連ファイル生成中の回答ロードであれば、
            //負荷低減のために、カスタムアニメーションをロックする
            if (isLoading)
            {
                selecter.LockAnimation();
                selecter.Selected = new bool[] { true, isNoApply, isDisable };
                selecter.UnlockAnimation();
            }
            else
            {
                selecter.Selected = new bool[] { true, isNoApply, isDisable};
            }

            // fuhyo reflects only items 1 to 5; items 6 and 7 affect selecter alone.
            var b1 = questionItem1.Answer == true;
            var b2 = questionItem2.Answer == true;
            var b3 = questionItem3.Answer == true;
            var b4 = questionItem4.Answer == true;
            var b5 = questionItem5.Answer == true;
            fuhyo.Selected = new bool[] { b1, b2, b3, b4, b5 };

            // This has no effect during Load, because Save returns early while isLoading is set.
            Save();
        }

        private void Lock()
        {
            // The isLocked guard makes repeated calls no-ops; Unlock mirrors this.
            if (!isLocked)
            {
                isLocked = true;
                applyCtrl.Visibility = Visibility.Collapsed;
                applyCtrl.IsEnabled = false;

                retryCtrl.IsEnabled = true;
                retryCtrl.Visibility = Visibility.Visible;

                applyText.Visibility = Visibility.Collapsed;
                retryText.Visibility = Visibility.Visible;

                foreach (QuestionItem q in qiList)
                {
                    q.IsEnabled = false;
                }

            }
        }

        private void Unlock()
        {
            if (isLocked)
            {
                isLocked = false;
                retryCtrl.Visibility = Visibility.Collapsed;
                retryCtrl.IsEnabled = false;

                applyCtrl.IsEnabled = true;
                applyCtrl.Visibility = Visibility.Visible;

                retryText.Visibility = Visibility.Collapsed;
                applyText.Visibility = Visibility.Visible;

                foreach (QuestionItem q in qiList)
                {
                    q.IsEnabled = true;
                }
            }
        }

        private void ApplyCtrl_Click(object sender, RoutedEventArgs e)
        {
            Lock();

            // Lock runs first so that Save records 確定状態 as true.
            _presenter.Commit(selecter.Selected,fuhyo.Selected);
            Save();
        }

        private void RetryCtrl_Click(object sender, RoutedEventArgs e)
        {
            Unlock();
            Save();
        }

        private void Save()
        {
            if (isLoading) return;

            var 届出診断 = new 用紙診断();

            届出診断.確定状態 = isLocked;
            届出診断.回答リスト = new Dictionary<string, 回答>();
            foreach (QuestionItem q in qiList)
            {
                // Dictionary.Add throws if two items share a Name.
                届出診断.回答リスト.Add(q.Name, new 回答 { 回答状態 = q.Answer });
            }

            _presenter.Save(届出診断);
        }
        private void Load()
        {
            // This stops the Answer assignments below from saving through
            // QuestionItem_AnswerChanged, which they may trigger.
            isLoading = true;

            var 条文適用診断 = _presenter.Load();
            if (条文適用診断 != null)
            {
                try
                {
                    // A saved entry missing for any item's Name makes this read throw before any
                    // item has changed. The catch then resets all answers to false and unlocks the
                    // page.
                    bool[] answer = new bool[qiList.Length];
                    for (int i = 0; i < qiList.Length; i++)
                    {
                        // A null 回答状態 is read as false through the == true comparison.
                        answer[i] = 条文適用診断.回答リスト[qiList[i].Name].回答状態 == true;
                    }
                    //ロードのために、一括回答操作ナビ応答を2回起こさないように
                    //一斉回答方法に変更。
                    for (int i = 0; i < qiList.Length; i++)
                    {
                        qiList[i].Answer = answer[i];
                    }

                    if (条文適用診断.確定状態)
                    {
                        Lock();
                    }
                    else
                    {
                        Unlock();
                    }
                }
                catch
                {
                    foreach (QuestionItem q in qiList)
                    {
                        q.Answer = false;
                    }
                    Unlock();
                }
            }
            else
            {
                //初回
                foreach (QuestionItem q in qiList)
                {
                    q.Answer = false;
                }
                Unlock();

                // isLoading is briefly cleared so the blank first-time state is actually
                // persisted. It is set back so the final reset below ends the load as usual.
                isLoading = false; Save(); isLoading = true;
            }

            isLoading = false;
        }


        /// <summary>
        /// During a reload, answer changes move selecter with its animation locked and do not save.
        /// </summary>
        void NaviReloadStart(object sender, EventArgs e) { isLoading = true; }
        void NaviReloadFinished(object sender, EventArgs e) { isLoading = false; }
    }
}
