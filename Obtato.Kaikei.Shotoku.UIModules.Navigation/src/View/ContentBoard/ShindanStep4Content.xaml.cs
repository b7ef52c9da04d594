/*
 * Code-behind for the next diagnosis step, built like the previous one: answers are saved through
 * the presenter on each answer change outside a navigation reload, and answer changes close all
 * lightboxes. It also links two steps. StepData2 holds the earlier step's answers, and setting
 * 社会保険料控除 there to false forces this step's 寄附金税額控除 answer to false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    /// <summary>
    /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ ShindanStep4Contentコンテンツ
    /// </summary>
    public partial class ShindanStep4Content : UserControl, IShindanStep4Content
    {
        private ShindanStep4ContentPresenter _presenter;
        bool isLoading;
        /// <summary>
        /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ ShindanStep4Contentコンテンツのデフォルトコンストラクタです。
        /// </summary>
        public ShindanStep4Content()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ ShindanStep4Contentコンテンツのコンストラクタです。
        /// </summary>
        public ShindanStep4Content(ShindanStep4ContentPresenter presenter)
            : this()
        {
            _presenter = presenter;
            this.DataContext = presenter;
            presenter.View = this;
            // Step3 「社会保険料控除」の質問に対する回答が「いいえ」
            _presenter.StepData2.申告診断.回答リスト["社会保険料控除"].PropertyChanged += StepData2_申告診断_回答リスト_6_PropertyChanged;

            // Reload notifications toggle isLoading so that reloading data does not trigger Save.
            _presenter.NaviTransitionModel.NaviReloadStart += new EventHandler(NaviReloadStart);
            _presenter.NaviTransitionModel.NaviReloadFinished += new EventHandler(NaviReloadFinished);
            foreach (var answer in _presenter.StepData.申告診断.回答リスト)
            {
                answer.Value.PropertyChanged += (obj, arg) =>
                {
                    // 表示中のライトボックスを閉じる
                    LightboxLayer.LightOffAll();
                };
            }
        }

        private void Save()
        {
            _presenter.Save(_presenter.StepData.申告診断);
        }

        /// <summary>
        /// Fires for any property of the 社会保険料控除 answer, but only 回答状態 changes are acted on. Only
        /// the false case changes anything; a true answer leaves 寄附金税額控除 as it is.
        /// </summary>
        private void StepData2_申告診断_回答リスト_6_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "回答状態")
            {
                if (_presenter.StepData2.申告診断.回答リスト["社会保険料控除"].回答状態 == false)
                {
                    // If the answer raises PropertyChanged for this write, the handler attached in
                    // the constructor closes open lightboxes just as a user change would.
                    _presenter.StepData.申告診断.回答リスト["寄附金税額控除"].回答状態 = false;
                }
            }
        }

        private void NaviReloadStart(object sender, EventArgs e)
        {
            isLoading = true;
        }

        private void NaviReloadFinished(object sender, EventArgs e)
        {
            isLoading = false;
        }


        /// <summary>
        /// Saves StepData's 申告診断 only; the StepData2 answers are not saved from this step.
        /// </summary>
        private void QuestionItem_AnswerChanged(object sender, RoutedEventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            Save();
        }
    }
}
