/*
 * Code-behind for a diagnosis question step. Whenever a question item reports an answer change, it
 * saves the answers through its presenter, except while the navigation model is reloading data.
 * Any property change on an answer object also closes every open lightbox. This wiring exists only
 * when the presenter constructor is used.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    /// <summary>
    /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ ShindanStep3Contentコンテンツ
    /// </summary>
    public partial class ShindanStep3Content : UserControl, IShindanStep3Content
    {
        private ShindanStep3ContentPresenter _presenter;
        /// <summary>
        /// True between NaviReloadStart and NaviReloadFinished, so answer changes raised while
        /// reloaded data is pushed into the controls are not saved back.
        /// </summary>
        bool isLoading;
        /// <summary>
        /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ ShindanStep3Contentコンテンツのデフォルトコンストラクタです。
        /// </summary>
        public ShindanStep3Content()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ ShindanStep3Contentコンテンツのコンストラクタです。
        /// </summary>
        public ShindanStep3Content(ShindanStep3ContentPresenter presenter)
            : this()
        {
            _presenter = presenter;
            this.DataContext = presenter;
            presenter.View = this;
            _presenter.NaviTransitionModel.NaviReloadStart += new EventHandler(NaviReloadStart);
            _presenter.NaviTransitionModel.NaviReloadFinished += new EventHandler(NaviReloadFinished);
            // One handler is attached to each answer in 回答リスト, once at construction; answers added
            // to the list later get none.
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
        private void NaviReloadStart(object sender, EventArgs e)
        {
            isLoading = true;
        }

        private void NaviReloadFinished(object sender, EventArgs e)
        {
            isLoading = false;
        }

        /// <summary>
        /// Each accepted change saves the whole 申告診断 of StepData, not just the answer that changed.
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
