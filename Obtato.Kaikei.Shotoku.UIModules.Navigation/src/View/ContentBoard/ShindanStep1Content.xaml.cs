/*
 * Code-behind for the first diagnosis step. It binds the view to its presenter and keeps dependent
 * answers in 申告診断.回答リスト consistent through PropertyChanged handlers. It saves the whole diagnosis
 * whenever a question item reports an answer change. The dependency handlers are also run once by
 * hand in the constructor, so rules are applied to the data as it is when the view is built.
 * Reload start and finish events from NaviTransitionModel toggle isLoading, which suppresses
 * saving while a reload is in progress.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    /// <summary>
    /// ShindanStep1.xaml の相互作用ロジック
    /// </summary>
    public partial class ShindanStep1Content : UserControl, IShindanStep1Content
    {
        private ShindanStep1ContentPresenter _presenter;
        /// <summary>
        /// True between NaviReloadStart and NaviReloadFinished; while it is set,
        /// QuestionItem_AnswerChanged skips Save.
        /// </summary>
        bool isLoading = false;

        public ShindanStep1Content()
        {
            InitializeComponent();
        }

        public ShindanStep1Content(ShindanStep1ContentPresenter presenter)
            : this()
        {
            _presenter = presenter;
            this.DataContext = presenter;
            presenter.View = this;

            // Both business-income entries share one handler, because the 特例適用条文 rule depends on
            // the two answers together.
            _presenter.StepData.申告診断.回答リスト[StringTable.事業農業所得].PropertyChanged += StepData_申告診断_特例OnOff_PropertyChanged;
            _presenter.StepData.申告診断.回答リスト[StringTable.事業営業等所得].PropertyChanged += StepData_申告診断_特例OnOff_PropertyChanged;
            _presenter.StepData.申告診断.回答リスト[StringTable.事業専従者].PropertyChanged += StepData_申告診断_事業専従者_PropertyChanged;

            //最初の更新用
            PropertyChangedEventArgs arg = new PropertyChangedEventArgs("回答状態");
            // These are called directly with a null sender, since the handlers only check
            // e.PropertyName and read the current answers from the presenter. This sets 特例適用条文's
            // enabled state to match the initial data.
            StepData_申告診断_特例OnOff_PropertyChanged(null, arg);
            StepData_申告診断_事業専従者_PropertyChanged(null, arg);
            
            _presenter.NaviTransitionModel.NaviReloadStart += NaviReloadStart;
            _presenter.NaviTransitionModel.NaviReloadFinished += NaviReloadFinished;

            //ライトオフするばっちり魔法(初期値を設定で確実に呼ばれるように)
            foreach(var item in _presenter.StepData.申告診断.回答リスト)
            {
                // The lambda ignores which property changed, so any change on any entry calls
                // LightOffAll, including the automatic clears made by the handlers above.
                item.Value.PropertyChanged += (obj, changedArgs) =>
                {
                    Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer.LightboxLayer.LightOffAll();
                };
            }
        }

        private void Save()
        {
            _presenter.Save(_presenter.StepData.申告診断);
        }

        void StepData_申告診断_事業専従者_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "回答状態")
            {
                //事業専従者が回答なしの場合、別居のものの回答も「はい」から「いいえ」へスイッチオフする
                if (_presenter.StepData.申告診断.回答リスト[StringTable.事業専従者].回答状態 == false)
                {
                    // This applies only on an explicit false. The assignment raises this entry's
                    // own change notification, which also reaches the LightOffAll handler.
                    _presenter.StepData.申告診断.回答リスト[StringTable.配偶者親族事業専従者のうち別居の者の氏名住所].回答状態 = false;
                }
            }
        }


        void StepData_申告診断_特例OnOff_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "回答状態")
            {
                //事業（営業等）所得または事業（農業）所得が回答ありのときは
                //特例条文設問を有効化
                特例適用条文.IsEnabled = (_presenter.StepData.申告診断.回答リスト[StringTable.事業農業所得].回答状態 == true ||
                    _presenter.StepData.申告診断.回答リスト[StringTable.事業営業等所得].回答状態 == true);

                //事業（営業等）所得および事業（農業）所得が回答なしのとき、
                //特例条文設問も回答なし
                if (_presenter.StepData.申告診断.回答リスト[StringTable.事業農業所得].回答状態 == false &&
                    _presenter.StepData.申告診断.回答リスト[StringTable.事業営業等所得].回答状態 == false)
                {
                    // The answer is cleared only when both answers are false. One true answer
                    // leaves any existing answer in place.
                    _presenter.StepData.申告診断.回答リスト[StringTable.特例適用条文].回答状態 = false;
                }
            }
        }


        void NaviReloadStart(object sender, System.EventArgs e) { isLoading = true; }
        void NaviReloadFinished(object sender, System.EventArgs e) { isLoading = false; }



        private void QuestionItem_AnswerChanged(object sender, RoutedEventArgs e)
        {
            if (isLoading) return;

            Save();
        }
    }
}
