/*
 * Code-behind for the second diagnosis step. It binds to the presenter and enforces two mutually
 * exclusive answer pairs in 申告診断.回答リスト: 配偶者控除 with 配偶者特別控除, and 寡婦控除 with ひとり親控除. A true answer on
 * one side of a pair sets the other side to false. The four handlers run once in the constructor
 * so that loaded data already obeys the rule. Question-item answer changes trigger Save, except
 * while a navigation reload has set isLoading.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    /// <summary>
    /// ShindanStep2.xaml の相互作用ロジック
    /// </summary>
    public partial class ShindanStep2Content : UserControl,IShindanStep2Content
    {
        private ShindanStep2ContentPresenter _presenter;
        /// <summary>
        /// Set by NaviReloadStart and cleared by NaviReloadFinished; QuestionItem_AnswerChanged
        /// does not save while it is true.
        /// </summary>
        private bool isLoading = false;

        public ShindanStep2Content()
        {
            InitializeComponent();
        }

        public ShindanStep2Content(ShindanStep2ContentPresenter presenter)
            : this()
        {
            _presenter = presenter;
            this.DataContext = presenter;
            presenter.View = this;

            _presenter.StepData.申告診断.回答リスト[StringTable.配偶者控除].PropertyChanged += StepData_申告診断_配偶者控除_PropertyChanged;
            _presenter.StepData.申告診断.回答リスト[StringTable.配偶者特別控除].PropertyChanged += StepData_申告診断_配偶者特別控除_PropertyChanged;
            _presenter.StepData.申告診断.回答リスト[StringTable.寡婦控除].PropertyChanged += StepData_申告診断_寡婦控除_PropertyChanged;
            _presenter.StepData.申告診断.回答リスト[StringTable.ひとり親控除].PropertyChanged += StepData_申告診断_ひとり親控除_PropertyChanged;

            //最初の更新用
            var args = new PropertyChangedEventArgs("回答状態");
            // The call order decides conflicts in the initial data. If both spouse answers are
            // true, this first call sets 配偶者特別控除 to false, so 配偶者控除 wins. The next call then finds
            // 配偶者特別控除 false and does nothing. In the same way, 寡婦控除 wins over ひとり親控除 below.
            StepData_申告診断_配偶者控除_PropertyChanged(null, args);
            StepData_申告診断_配偶者特別控除_PropertyChanged(null, args);
            StepData_申告診断_寡婦控除_PropertyChanged(null, args);
            StepData_申告診断_ひとり親控除_PropertyChanged(null, args);
         

            _presenter.NaviTransitionModel.NaviReloadStart += NaviReloadStart;
            _presenter.NaviTransitionModel.NaviReloadFinished += NaviReloadFinished;

            //ライトオフするばっちり魔法(初期値を設定で確実に呼ばれるように)
            foreach (var item in _presenter.StepData.申告診断.回答リスト)
            {
                // The lambda runs on every property change of every entry, including the forced
                // false values set by the handlers in this class.
                item.Value.PropertyChanged += (obj, arg) =>
                {
                    Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer.LightboxLayer.LightOffAll();
                };
            }
        }

        private void Save()
        {
            _presenter.Save(_presenter.StepData.申告診断);
        }

        void NaviReloadStart(object sender, System.EventArgs e) { isLoading = true; }
        void NaviReloadFinished(object sender, System.EventArgs e) { isLoading = false; }

        void StepData_申告診断_配偶者控除_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "回答状態")
            {
                //配偶者控除(はい)のとき、配偶者特別控除(いいえ)へスイッチオフ
                if (_presenter.StepData.申告診断.回答リスト[StringTable.配偶者控除].回答状態 == true)
                {
                    // The partner's handler only acts on true, so after this value is forced to
                    // false the exchange stops instead of bouncing back and forth.
                    _presenter.StepData.申告診断.回答リスト[StringTable.配偶者特別控除].回答状態 = false;
                }
            }
        }

        void StepData_申告診断_配偶者特別控除_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "回答状態")
            {
                //配偶者特別控除(はい)のとき、配偶者控除(いいえ)へスイッチオフ
                if (_presenter.StepData.申告診断.回答リスト[StringTable.配偶者特別控除].回答状態 == true)
                {
                    _presenter.StepData.申告診断.回答リスト[StringTable.配偶者控除].回答状態 = false;
                }
            }
        }

        /// <summary>
        /// Each answer change saves the whole 申告診断 through the presenter.
        /// </summary>
        private void QuestionItem_AnswerChanged(object sender, RoutedEventArgs e)
        {
            if (isLoading) return;

            Save();
        }

        void StepData_申告診断_寡婦控除_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "回答状態")
            {
                //寡婦控除(はい)のとき、ひとり親控除(いいえ)へスイッチオフ
                if (_presenter.StepData.申告診断.回答リスト[StringTable.寡婦控除].回答状態 == true)
                {
                    // The exchange stops here for the same reason: ひとり親控除's handler only acts on a
                    // true value.
                    _presenter.StepData.申告診断.回答リスト[StringTable.ひとり親控除].回答状態 = false;
                }
            }
        }

        void StepData_申告診断_ひとり親控除_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "回答状態")
            {
                //ひとり親控除(はい)のとき、寡婦控除(いいえ)へスイッチオフ
                if (_presenter.StepData.申告診断.回答リスト[StringTable.ひとり親控除].回答状態 == true)
                {
                    _presenter.StepData.申告診断.回答リスト[StringTable.寡婦控除].回答状態 = false;
                }
            }
        }
    }
}
