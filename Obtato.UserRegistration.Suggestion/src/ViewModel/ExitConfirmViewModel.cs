/*
 * Backs an exit-confirmation dialog that asks why the user is leaving. The constructor fills
 * EnqueteItems with checkable reasons. Each item's IsChecked setter calls back into its parent, so
 * the exit button is enabled only while at least one reason is ticked. Each command records either
 * the combined reason code or a continue click in the shared LogOutputContents item, then raises
 * CloseView, and DialogResult tells the host which command closed the view.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Obtato.UserRegistration.Suggestion.Mvvm;
using Obtato.UserRegistration.Suggestion.OpeLog;

namespace Obtato.UserRegistration.Suggestion.ViewModel
{
    class ExitConfirmViewModel : ViewModelBase
    {
        private bool? _isEnabledExitButton;

        public event EventHandler<EventArgs> CloseView;

        public ExitConfirmViewModel()
        {
            EnqueteItems = new ObservableCollection<EnqueteItem>();
            // The first reason, code 1, gets one of two captions chosen by HasTargetObtatoID; for
            // any value other than 0 or 1 no code-1 item is added and the list has three entries.
            if (LogOutputContents.Instance.Item.HasTargetObtatoID == 1)
                EnqueteItems.Add(new EnqueteItem { Parent = this, Code = 1, Caption = "パスワードがわからないため", IsChecked = false }); 
            if (LogOutputContents.Instance.Item.HasTargetObtatoID == 0)
                    EnqueteItems.Add(new EnqueteItem { Parent = this, Code = 1, Caption = "弥生IDがわからないため", IsChecked = false });
            // Codes 1, 2, 4 and 8 are distinct powers of two, so the sum built by EnqueteResult
            // keeps each checked reason as its own bit.
            EnqueteItems.Add(new EnqueteItem { Parent = this, Code = 2, Caption = "弥生IDでのログインは不要のため", IsChecked = false });
            EnqueteItems.Add(new EnqueteItem { Parent = this, Code = 4, Caption = "後で実施するため", IsChecked = false });
            EnqueteItems.Add(new EnqueteItem { Parent = this, Code = 8, Caption = "その他", IsChecked = false });

            ExitCommand = new DelegateCommand(execExitCommand);
            ContinueCommand = new DelegateCommand(execContinueCommand);

            IsEnabledExitButton = false;
        }

        public ObservableCollection<EnqueteItem> EnqueteItems { get; set; }
        public DelegateCommand ExitCommand { get; private set; }
        public DelegateCommand ContinueCommand { get; private set; }
        public bool? IsEnabledExitButton
        {
            get { return _isEnabledExitButton; }
            set 
            {
                _isEnabledExitButton = value;
                NotifyPropertyChanged("IsEnabledExitButton");
            }
        }

        public void SetIsEnabledExitButton()
        {
            if (EnqueteItems != null)
            {
                // True as soon as any item is checked; unchecking the last one sets it back to
                // false.
                IsEnabledExitButton = EnqueteItems.Any((item) => { return item.IsChecked; });
            }
        }

        public bool? DialogResult { get; private set; }

        /// <summary>
        /// Sums Code over the checked items, e.g. with codes 2 and 8 checked the result is 10; with
        /// nothing checked it is 0.
        /// </summary>
        public int EnqueteResult
        {
            get
            {
                int result = 0;
                foreach(var item in EnqueteItems)
                {
                    if (item.IsChecked)
                    {
                        result += item.Code;
                    }
                }
                return result;
            }
        }

        private void execExitCommand()
        {
            DialogResult = true;
            // The reason code is written to the log item before CloseView fires, so any handler
            // already sees it.
            LogOutputContents.Instance.Item.Enquete = EnqueteResult;
            if (CloseView != null)
                CloseView(this, EventArgs.Empty);
        }

        private void execContinueCommand()
        {
            DialogResult = false;
            LogOutputContents.Instance.Item.ClinkCount_Continue++;
            if (CloseView != null)
                CloseView(this, EventArgs.Empty);
        }

        public class EnqueteItem : ViewModelBase
        {
            public ExitConfirmViewModel Parent { get; set; }
            public int Code { get; set; }
            public string Caption { get; set; }
            public bool Visible { get; set; }

            private bool isChecked;

            public bool IsChecked
            {
                get { return isChecked; }
                set
                {
                    isChecked = value;
                    NotifyPropertyChanged("IsChecked");
                    // Parent must be set before IsChecked is assigned, or this call throws
                    // NullReferenceException; the constructor's object initializers list Parent
                    // before IsChecked for that reason.
                    Parent.SetIsEnabledExitButton();
                }
            }

        }
    }
}
