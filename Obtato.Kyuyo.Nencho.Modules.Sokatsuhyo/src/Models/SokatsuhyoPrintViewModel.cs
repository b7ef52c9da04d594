/*
 * Holds the print screen's choice between the annual and retiree summaries as two radio-button
 * properties backed by paired fields that are kept opposite. Changing either flag sets the other
 * to its negation, notifies both properties, raises TargetRadioButtonStateChanged, and then asks
 * the PrintViewPresenter resolved at construction to update its configuration. PrintTarget reads
 * the choice from the retiree flag and writes it by forwarding to the matching radio property. It
 * also raises its own PropertyChanged through string and expression overloads.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Dialogs;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Events;
using log4net;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models
{
    public class SokatsuhyoPrintViewModel : GenericControlViewModel, INotifyPropertyChanged
    {
        private readonly IUnityContainer _container;

        private PrintViewPresenter _presenter;

        private bool _nenkanRadioButtonChecked;
        private bool _taishokuRadioButtonChecked;

        private bool _isEnable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">親から渡されるコンテナ</param>
        public SokatsuhyoPrintViewModel(IUnityContainer container)
        {
            _container = container;
            // Resolved once here, so every selection change calls UpdateConfiguration on this same
            // presenter instance.
            _presenter = _container.Resolve<PrintViewPresenter>();
        }

        /// <summary>
        /// Raised once per actual change of selection, after both radio properties have been
        /// notified.
        /// </summary>
        public event EventHandler TargetRadioButtonStateChanged;

        public 総括表印字対象 PrintTarget
        {
            get
            {
                // Only the retiree flag is read; on a new instance both flags are false, so the
                // result is 年間分.
                return _taishokuRadioButtonChecked ? 総括表印字対象.退職者分
                                                    : 総括表印字対象.年間分;
            }
            set
            {
                // Any value other than 年間分 selects the retiree button.
                if (value == 総括表印字対象.年間分)
                {
                    // If the button is already selected, the setter sees no change and nothing is
                    // notified or updated; on a new instance, the flag changes from false to true
                    // and the full change sequence runs.
                    NenkanRadioButtonChecked = true;
                }
                else
                {
                    TaishokuRadioButtonChecked = true;
                }
            }
        }

        // ラジオボタンは二つあるが、プロパティを一つにして排他制御を簡潔に行うもの
        public bool NenkanRadioButtonChecked
        {
            get
            {
                return _nenkanRadioButtonChecked;
            }
            set
            {
                // Writing the current value returns with no notification, event or presenter
                // update.
                if (_nenkanRadioButtonChecked != value)
                {
                    // ステータスの変更
                    _nenkanRadioButtonChecked = value;
                    // The other flag is always the negation, so after any change exactly one is
                    // true; writing false here selects the retiree button.
                    _taishokuRadioButtonChecked = !_nenkanRadioButtonChecked;

                    // ViewModelに渡すため、現在のステータスをViewModelにリレーする
                    NotifyRadioButtonStatesAll();

                    // 選択対象の変更
                    _presenter.UpdateConfiguration();
                }
            }
        }

        public bool TaishokuRadioButtonChecked
        {
            get { return _taishokuRadioButtonChecked; }
            set
            {
                if (_taishokuRadioButtonChecked != value)
                {
                    _taishokuRadioButtonChecked = value;
                    _nenkanRadioButtonChecked = !_taishokuRadioButtonChecked;

                    NotifyRadioButtonStatesAll();

                    // The presenter is updated last, after listeners have already been told about
                    // the switch.
                    _presenter.UpdateConfiguration();
                }
            }
        }

        public bool IsEnable
        {
            get
            {
                return _isEnable;
            }
            set
            {
                // Only a real change raises the IsEnable notification.
                if (_isEnable != value)
                {
                    _isEnable = value;
                    this.NotifyPropertyChanged(() => IsEnable);
                }
            }
        }

        /// <summary>
        /// ラジオボタンの状態が変化した際、ビューモデルに知らせるメソッド
        /// </summary>
        private void NotifyRadioButtonStatesAll()
        {
            // Both are notified together because a change to one always changes the other.
            NotifyPropertyChanged(() => NenkanRadioButtonChecked);
            NotifyPropertyChanged(() => TaishokuRadioButtonChecked);

            // データの切り替えも行う
            if (TargetRadioButtonStateChanged != null)
            {
                TargetRadioButtonStateChanged(this, EventArgs.Empty);
            }
        }

        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected virtual void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, args);
            }
        }

        public virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual void NotifyPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // The name is taken from the lambda, for example () => IsEnable gives "IsEnable", and
            // is raised through the string overload.
            string propertyName = PropertySupport.ExtractPropertyName<T>(propertyExpression);
            NotifyPropertyChanged(propertyName);
        }
        #endregion
    }

}
