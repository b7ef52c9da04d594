/*
 * Drives a wizard window that either offers a previously found ID or lets the user log in with
 * another ID or register a new one. Initialize loads the suggestion file from the common
 * application data folder into _suggestInfo. SuggestedObtatoID, TitleName and the visibility
 * properties are derived from it and from Phase, and the Phase setter re-announces TitleName and
 * each visibility property so bound panels switch together. NextCommand and PreviousCommand move
 * between phases, while link and next clicks are counted in the shared LogOutputContents item.
 * WindowHandle needs Parent set first, and ExpireDateTime needs Initialize to have loaded the
 * file.
 */
using System;
using System.Windows;
using Obtato.UserRegistration.Suggestion.Log;
using Obtato.UserRegistration.Suggestion.Model;
using Obtato.UserRegistration.Suggestion.Mvvm;
using Obtato.UserRegistration.Suggestion.OpeLog;

namespace Obtato.UserRegistration.Suggestion.ViewModel
{
    class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Stays null until Initialize finds the file; the getters below treat null as having no
        /// suggestion, except ExpireDateTime, which throws.
        /// </summary>
        private SuggestInfo _suggestInfo = null;
        /// <summary>
        /// Set true by Initialize only when the loaded file holds at least one ID; nothing in this
        /// class resets it.
        /// </summary>
        private bool _useSuggested = false;
        private Phase _phase;
        private bool _isWait;

        /// <summary>
        /// Selection flags for the three choices on the ID-setting step; NextCommand reads them to
        /// pick the next phase and which click counter to bump.
        /// </summary>
        private bool _isLoginBySuggestedId = false;
        private bool _isLoginById = false;
        private bool _isCreateId = false;
        private string _inputObtatoID = string.Empty;

        public MainWindowViewModel()
        {
            IsWait = false;


            RegisterObtatoIDViewModel = new RegisterObtatoIDViewModel(this);

            InitializeCommands();
        }

        public Window Parent { get; set; }

        public IntPtr WindowHandle
        {
            get
            {
                // WindowInteropHelper throws on a null Parent, and Handle is IntPtr.Zero until the
                // window has a native handle.
                var wih = new System.Windows.Interop.WindowInteropHelper(this.Parent);
                return wih.Handle;
            }
        }

        public bool IsWait
        {
            get { return _isWait; }
            set
            {
                _isWait = value;
                NotifyPropertyChanged("IsWait");
                // IsEnabled is computed from IsWait, so its binding is refreshed here too.
                NotifyPropertyChanged("IsEnabled");
            }
        }

        public bool IsEnabled { get { return !IsWait; } }

        public DateTime ExpireDateTime
        {
            get
            {
                if (_suggestInfo == null)
                {
                    throw new Exception();
                }

                // Parsed with the invariant culture so the stored string reads the same under any
                // user locale; a malformed string makes DateTime.Parse throw FormatException.
                return DateTime.Parse(_suggestInfo.ExpireDateTime, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public string SuggestedObtatoID
        {
            get
            {
                if (_suggestInfo == null)
                {
                    return string.Empty;
                }
                else if (_suggestInfo.IDs == null || _suggestInfo.IDs.Length == 0)
                {
                    return string.Empty;
                }
                else
                {
                    // Only the first ID is offered; further entries in IDs are ignored.
                    return _suggestInfo.IDs[0];
                }
            }
        }

        public bool UseSuggested
        {
            get { return _useSuggested; }
            set
            {
                _useSuggested = value;
                NotifyPropertyChanged("UseSuggested");
            }
        }

        public string InputObtatoID
        {
            get { return _inputObtatoID; }
            set 
            {
                _inputObtatoID = value;
                NotifyPropertyChanged("InputObtatoID");
            }
        }

        public bool IsLoginBySuggestedId
        {
            get { return _isLoginBySuggestedId; }
            set 
            {
                _isLoginBySuggestedId = value;
                NotifyPropertyChanged("IsLoginBySuggestedId");
            }
        }

        public bool IsLoginById
        {
            get { return _isLoginById; }
            set 
            {
                _isLoginById = value;
                NotifyPropertyChanged("IsLoginById");
            }
        }

        /// <summary>
        /// Backed by _isCreateId; NextCommand reads it to enter the registration phase.
        /// </summary>
        public bool IsRedisterId
        {
            get { return _isCreateId; }
            set
            {
                _isCreateId = value;
                NotifyPropertyChanged("IsRedisterId");
            }
        }

        public Phase Phase
        {
            get { return _phase; }
            set
            {
                _phase = value;
                NotifyPropertyChanged("Phase");
                // Every property that depends on Phase is re-announced here, since none of them
                // has a setter of its own.
                NotifyPropertyChanged("SuggestViewVisibility");
                NotifyPropertyChanged("NonSuggestViewVisibility");
                NotifyPropertyChanged("LoginViewVisibility");
                NotifyPropertyChanged("RegisterObtatoIDViewVisibility");
                NotifyPropertyChanged("TitleName");
            }
        }

        public Visibility SuggestViewVisibility
        {
            get
            {
                // The suggest panel and the non-suggest panel exclude each other: which one shows
                // depends only on whether a suggested ID exists, and neither shows outside the
                // SettingObtatoID phase.
                if (!string.IsNullOrEmpty(SuggestedObtatoID) && this.Phase == ViewModel.Phase.SettingObtatoID)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public Visibility NonSuggestViewVisibility
        {
            get
            {
                if (string.IsNullOrEmpty(SuggestedObtatoID) && this.Phase == ViewModel.Phase.SettingObtatoID)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public Visibility LoginViewVisibility
        {
            get
            {
                // Shown for the password step whichever login choice led to it.
                if (Phase.InputPassword == this.Phase)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public Visibility RegisterObtatoIDViewVisibility
        {
            get
            {
                if (Phase.RegisterObtatoID == this.Phase)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public string TitleName
        {
            get
            {
                // Depends only on whether a suggested ID exists, not on Phase.
                if (!string.IsNullOrEmpty(SuggestedObtatoID))
                {
                    return "登録済みの弥生IDが見つかりました";
                }
                else
                {
                    return "マイポータルへのログインをお願いします";
                }
            }
        }

        public RegisterObtatoIDViewModel RegisterObtatoIDViewModel { get; set; }

        public DelegateCommand<string> ViewWebPageCommand { get; private set; }
        public DelegateCommand<Window> CloseWindowCommand { get; private set; }
        public DelegateCommand NextCommand { get; private set; }
        public DelegateCommand PreviousCommand { get; private set; }

        public bool Initialize()
        {
            var folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The same relative path is rebuilt in DeleteSuggestFile, so both must change
            // together.
            folderPath = System.IO.Path.Combine(folderPath, @"Obtato\MessageCenter\sugyid\yidlist.dat");
            if (System.IO.File.Exists(folderPath))
            {
                this._suggestInfo = SuggestInfo.Load(folderPath);

                Logger.Instance.Info(new MaintenanceCode(61800, 2), "ファイルを正常に読み込みました。", null);

                // A file with no IDs still counts as loaded and returns true, but leaves
                // UseSuggested false and SuggestedObtatoID empty.
                if (_suggestInfo.IDs != null && _suggestInfo.IDs.Length > 0)
                {
                    UseSuggested = true;

                    Logger.Instance.Info(new MaintenanceCode(61800, 3), "弥生IDリストを取得しました。", null);
                }

                return true;
            }
            else
            {
                // 推測ＩＤが存在しなかった場合はＯＫ
                return false;
            }
        }

        public void DeleteSuggestFile()
        {
            var folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            // Removes the file Initialize reads, so a later Initialize returns false and no
            // suggestion is offered.
            System.IO.File.Delete(System.IO.Path.Combine(folderPath, @"Obtato\MessageCenter\sugyid\yidlist.dat"));
        }

        private void InitializeCommands()
        {
            ViewWebPageCommand = new DelegateCommand<string>(ViewWebPageCommand_Execute);
            CloseWindowCommand = new DelegateCommand<Window>(CloseWindowCommand_Execute);
            NextCommand = new DelegateCommand(NextCommand_Execute);
            PreviousCommand = new DelegateCommand(PreviousCommand_Execute);
        }

        private void ViewWebPageCommand_Execute(string url)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo();
                pi.FileName = url;
                // Click counting keys on exact URL strings: one compared URL bumps the unify link
                // counter, the other one of three forgot-password counters.
                if (url == "https://www.accounting-vendor.example/ist/id/unify.html")
                {
                    LogOutputContents.Instance.Item.ClinkCount_Link_Unify++;
                }
                if (url == "https://www.accounting-vendor.example/ist/id/forgot_password.html")
                {
                    // A forgot-password click counts as first page while either ID-setting panel
                    // shows; otherwise it counts as second page, split by IsLoginBySuggestedId.
                    if (SuggestViewVisibility == Visibility.Visible || NonSuggestViewVisibility == Visibility.Visible)
                    {
                        LogOutputContents.Instance.Item.ClinkCount_Link_Forgot_1Page++;
                    }
                    else if (IsLoginBySuggestedId)
                    {
                        LogOutputContents.Instance.Item.ClinkCount_Link_Forgot_2Page_TargetObtatoID++;
                    }
                    else
                    {
                        LogOutputContents.Instance.Item.ClinkCount_Link_Forgot_2Page_OtherObtatoID++;
                    }
                }
                // The returned Process, if any, is disposed at once; that only releases the
                // handle, and the started process keeps running on its own.
                using (System.Diagnostics.Process.Start(url))
                {
                }

            }
            catch
            {
            }
        }

        private void CloseWindowCommand_Execute(Window window)
        {
            // A null window is ignored, so the command does nothing without a parameter.
            if (window != null)
            {
                window.Close();
            }
        }

        private void NextCommand_Execute()
        {
            // Each selected flag bumps its own counter independently, so if more than one flag
            // were set, each would be counted.
            if (IsLoginBySuggestedId)
            {
                LogOutputContents.Instance.Item.ClinkCount_TargetObtatoID++;
            }
            if (IsLoginById)
            {
                LogOutputContents.Instance.Item.ClinkCount_OtherObtatoID++;
            }
            if (IsRedisterId)
            {
                LogOutputContents.Instance.Item.ClinkCount_RegisterObtatoID++;
            }
            // Login choices take precedence over registration; with no flag set, Phase stays
            // unchanged.
            if (IsLoginBySuggestedId || IsLoginById)
            {
                this.Phase = Phase.InputPassword;
            }
            else if (IsRedisterId)
            {
                this.Phase = Phase.RegisterObtatoID;
            }
        }

        private void PreviousCommand_Execute()
        {
            // Back always returns to the ID-setting step, from either the password or the
            // registration step.
            this.Phase = Phase.SettingObtatoID;
        }
    }
}
