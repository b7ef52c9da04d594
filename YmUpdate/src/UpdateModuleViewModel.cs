/*
 * View model for the update-module selection window: it exposes the uninstalled modules held by an
 * UpdateModuleContainer, enforces selection rules through a callback handed to that container, and
 * starts the update. Modules of segment M cannot be installed together with modules of other
 * segments, and required (IsMoreThanRequired) modules of other segments are forced on whenever no
 * M module is chosen; SelectModule, UnselectModule and StartUpdate each apply these rules.
 * StartUpdate then checks the registration number, builds an UpdateBatchContext, hides the window
 * and hands the selected visible modules to StartUpdateRequested handlers. IsShowCancelMessage
 * links ResetCancelFlag, StartUpdate and CancelUpdate.
 */
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.Def;
using Obtato.YmUpdate.Mvvm;
using Obtato.YmUpdate.Model;
using Obtato.NorviTor;
using Obtato.NorviTor.UpdateFireworks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using OnlineUpdateSegment = Obtato.IxroTo.BizLogic.OnlineUpdate.Segment;

namespace Obtato.YmUpdate
{
    public class UpdateModuleViewModel : INotifyPropertyChanged
    {
        public UpdateModuleViewModel(FireworkContext context)
        {
            this.Context = context;
            // Validate is given to the container as its selection callback, and the initial
            // selection is then set from the user's segment.
            this.Container = new UpdateModuleContainer(context.ToUpdateModuleCollection(), context.Product, Validate);
            this.Container.InitializeSelection(context.UserSegment);
            OnPropertyChanged("Information");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<UpdateBatchContext> StartUpdateRequested;

        public UpdateModuleContainer Container { get; set; }

        public Window Owner { get; set; }

        public string Title
        {
            get { return Properties.Resources.AppCaption; }
        }

        public string Version
        {
            get
            {
                var v = this.Context.OnlineVersion;
                return string.Format("Ver {0}.{1}.{2}", v.Major, v.Minor, v.Build);
            }
        }

        public string Information
        {
            get
            {
                // The text depends only on whether any module is still uninstalled;
                // CommitHiddenModuleList raises its change after refreshing the container.
                if (this.UninstalledModules.Count > 0)
                {
                    return "桜花から新しい更新プログラムを入手できます";
                }
                else
                {
                    return "必須の更新プログラムは すべてインストールされています";
                }
            }
        }

        public bool IsIppanOrPapSegment
        {
            get
            {
                return Context.UserSegment.Group == UserSegmentGroup.Ippan ||
                    Context.UserSegment.Group == UserSegmentGroup.Pap;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<UpdateModuleInfo> UninstalledModules
        {
            get
            {
                return this.Container.Uninstalled;
            }
        }

        public string FaqUrl
        {
            get
            {
                return @"https://www.support.example/ou/faq/";
            }
        }

        public string SegmentUrl
        {
            get
            {
                // Pap users get their own page; every other group, Ippan included, gets the same
                // other page.
                if (Context.UserSegment.Group == UserSegmentGroup.Pap)
                {
                    return @"https://www.support.example/ou/pap/";
                }
                else
                {
                    return @"https://www.support.example/ou/yss/";
                }
            }
        }

        /// <summary>
        /// アプリ終了時にアップデート未検出メッセージボックスを表示するかどうか
        /// </summary>
        protected bool IsShowCancelMessage { get; set; }

        public FireworkContext Context
        {
            get;
            set;
        }

        /// <summary>
        /// アプリ終了時にアップデート未検出メッセージボックスを表示するかどうかフラグをリセットします
        /// </summary>
        public void ResetCancelFlag()
        {
            // The flag starts false, so CancelUpdate shows its notice only after this reset and
            // until StartUpdate clears it again.
            IsShowCancelMessage = true;
        }

        public void CancelUpdate()
        {
            // The notice needs both the flag and at least one uninstalled module; the application
            // shuts down either way.
            if (IsShowCancelMessage && this.UninstalledModules.Count != 0)
            {
                MessageBox.Show(
                    Properties.Resources.M312,
                    Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
            }

            Application.Current.Shutdown();
        }

        /// <summary>
        /// 非表示状態のコミットと一覧の再描画
        /// </summary>
        public void CommitHiddenModuleList()
        {
            // Hidden state is saved before the refresh, and Information is raised last so bindings
            // reread the text after the list has been refreshed.
            this.Container.SaveHiddenState();
            this.Container.Refresh();
            OnPropertyChanged("Information");
        }

        /// <summary>
        /// newValue true routes to SelectModule, false to UnselectModule, and their boolean result
        /// goes back to the container; context is cast with as to the module whose box changed.
        /// </summary>
        private bool Validate(bool newValue, object context)
        {
            var module = context as UpdateModuleInfo;

            if (newValue)
            {
                return SelectModule(this.Owner, module);
            }
            else
            {
                return UnselectModule(this.Owner, module);
            }
        }

        public bool SelectModule(Window owner, UpdateModuleInfo module)
        {
            // A module outside the user's contract segment can never be selected: Ippan and Pap
            // users see SegmentMessageWindow with this view model as its DataContext, other users
            // a message box, and false is returned.
            if (module.IsInstallableSegment(Context.UserSegment) == false)
            {
                // 契約ランクにそぐわない場合
                if (Context.UserSegment.Group == UserSegmentGroup.Ippan ||
                    Context.UserSegment.Group == UserSegmentGroup.Pap)
                {
                    var window = new SegmentMessageWindow()
                    {
                        Owner = owner,
                        DataContext = this,
                    };
                    window.ShowDialog();
                }
                else
                {
                    MessageBox.Show(
                        owner,
                        @"［必要契約ランク］欄にマークが付いた項目は、［必要契約ランク］に表示されたご契約をしていただいているお客様限定でアップデートできます。",
                        this.Title,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                }
                return false;
            }

            // The rest of this method acts only when the uninstalled list holds both M and non-M
            // modules; with only one kind the selection is accepted unchanged.
            if (UninstalledModules.Any(m => m.Segment == OnlineUpdateSegment.M))
            {
                // 選択されているのがバージョンアップ製品のモジュールの場合
                if (UninstalledModules.Any(m => m.Segment != OnlineUpdateSegment.M))
                {
                    if (module.Segment == OnlineUpdateSegment.M)
                    {
                        // 既存製品のチェックを外す
                        var results = UninstalledModules.Where(m => m != module && m.IsSelected);
                        var isExists = false;
                        foreach (var m in results)
                        {
                            isExists = true;
                            m.IsSelected = false;
                        }
                        if (isExists)
                        {
                            var sb = new StringBuilder();
                            sb.AppendLine("バージョンアップ製品と既存製品のアップデートモジュールを同時に導入することはできません。");
                            sb.AppendLine("");
                            sb.Append("※既存製品のアップデートモジュールのチェックをすべて外し、バージョンアップ製品のチェックを入れます。");

                            MessageBox.Show(owner, sb.ToString(), Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                    else
                    {
                        // バージョンアップ製品のチェックを外す 
                        var results = UninstalledModules.Where(m => m.Segment == OnlineUpdateSegment.M && m.IsSelected);
                        var isExists = false;
                        foreach (var m in results)
                        {
                            isExists = true;
                            m.IsSelected = false;
                        }

                        // Every required, installable non-M module other than the one being ticked
                        // is checked. Example: with M module A selected and required non-M B
                        // unchecked, ticking non-M C clears A, checks B, and shows the message
                        // because A was cleared.
                        foreach (var module2 in UninstalledModules.Where(m => m.Segment != OnlineUpdateSegment.M && m.IsMoreThanRequired && m.IsInstallableSegment(Context.UserSegment)))
                        {
                            if (module2 != module)
                            {
                                module2.IsSelected = true;
                            }
                        }

                        if(isExists)
                        {
                            var sb = new StringBuilder();
                            sb.AppendLine("バージョンアップ製品と既存製品のアップデートモジュールを同時に導入することはできません。");
                            sb.AppendLine("");
                            sb.AppendLine("※バージョンアップ製品のチェックを外し、既存製品のアップデートモジュールにチェックを入れます。必須レベルのモジュールには自動的にチェックが入ります。");

                            MessageBox.Show(owner, sb.ToString(), Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
            }

            return true;
        }

        public bool UnselectModule(Window owner, UpdateModuleInfo module)
        {
            // バージョンアップ製品を使用しているかどうか
            if (UninstalledModules.Any(m => m.Segment == OnlineUpdateSegment.M))
            {
                // バージョンアップ製品の項目のチェックを外していないかどうか
                if (UninstalledModules.Any(m => m.Segment != OnlineUpdateSegment.M) && module.Segment == OnlineUpdateSegment.M) // 既存製品の選択がある
                {
                    // Unticking an M module while non-M modules exist is always accepted, even
                    // when it is required, and the required installable non-M modules are checked
                    // in its place.
                    var sb = new StringBuilder();
                    sb.AppendLine("バージョンアップ製品の選択が解除されました。");
                    sb.AppendFormat("{0}向けに提供されている必須レベルのアップデートモジュールが自動的に選択されます。", Context.Product.Caption);
                    MessageBox.Show(owner, sb.ToString(), Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    // 既存製品の必須モジュールを強制チェック
                    foreach (var m in UninstalledModules.Where(m => m.Segment != OnlineUpdateSegment.M && m.IsMoreThanRequired && m.IsInstallableSegment(Context.UserSegment)))
                    {
                        m.IsSelected = true;
                    }
                    return true;
                }
            }

            // 一括ならば必須レベルのみ対象
            if (module.IsMoreThanRequired)
            {
                // Outside that case a module with IsMoreThanRequired cannot be unticked and false
                // is returned; a module without it can always be unticked.
                MessageBox.Show(
                    owner,
                    @"必須レベルのモジュールの選択を外すことはできません。",
                    Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        public void StartUpdate(Window owner)
        {
            // The update is refused when no uninstalled module fits the user's segment, before any
            // selection is changed.
            if (UninstalledModules.Count(m => m.IsInstallableSegment(Context.UserSegment)) == 0)
            {
                MessageBox.Show(
                    owner,
                    @"製品に導入できるアップデートモジュールがありません。",
                    Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                throw new UnexecutableException();
            }

            // バージョンアップ製品の使用者は、既存のアップデートモジュールを同時に使用できない
            if (UninstalledModules.Any(m => m.Segment == OnlineUpdateSegment.M && m.IsSelected))
            {
                // 既存製品のチェックを外す
                foreach (var module in UninstalledModules.Where(m => !(m.Segment == OnlineUpdateSegment.M && m.IsSelected)))
                {
                    // When any M module is selected, everything that is not a selected M module is
                    // cleared, leaving only the selected M modules.
                    module.IsSelected = false;
                }
            }
            else
            {
                // 既存製品のモジュールのうち必須を強制的にチェックを入れて使用できるようにする
                foreach (var module in UninstalledModules.Where(m => m.Segment != OnlineUpdateSegment.M && m.IsInstallableSegment(Context.UserSegment) && m.IsMoreThanRequired))
                {
                    // With no M module selected, required installable non-M modules are forced on,
                    // the same rule UnselectModule applies.
                    module.IsSelected = true;
                }
            }

            // 使用できない製品のチェックを外す
            foreach (var module in UninstalledModules.Where(m => !m.IsInstallableSegment(Context.UserSegment)))
            {
                // Modules outside the user's segment are cleared last. Example: A (M, selected), B
                // (non-M, required, selected) and C (outside the segment, selected) leave only A
                // checked.
                module.IsSelected = false;
            }

            // If nothing is left checked, for example when only optional modules exist and none
            // were ticked, the update is refused.
            if (UninstalledModules.Count(m => m.IsSelected) == 0)
            {
                MessageBox.Show(
                    owner,
                    @"アップデートするモジュールにチェックを入れてください。",
                    this.Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                throw new UnexecutableException();
            }

            // Each exception from the registration-number check gets its own message and is
            // rethrown as UnexecutableException, the two registration errors passing true as a
            // second argument; the general Exception handler has to stay last because C# rejects a
            // catch for a derived type placed after its base type.
            try
            {
                // チェックサム監視
                FireworkContextExtendedService.CheckObtatoRegNo(Context);
            }
            catch (Obtato.IxroTo.BizLogic.Registration.InvalidCharException ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("現在認証している桜花製品登録番号に異常が認められたため、オンラインアップデートを中止しました。");
                sb.Append("製品のライセンス認証解除を行ってから、次回製品起動時に表示される［桜花製品登録番号］画面で、桜花製品登録番号を入力してライセンス認証をやり直してください。");
                MessageBox.Show(owner, sb.ToString(), Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                throw new UnexecutableException(ex, true);
            }
            catch (NorviTor.SVResInvalidInstNumException ex)
            {
                string message = NorviTor.Properties.Resources.MSG_INVALID_REGISTRATION_NUMBER;
                MessageBox.Show(owner, message, Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                throw new UnexecutableException(ex, true);
            }
            catch (TimeoutException ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("オンラインアップデートを実行できません。");
                sb.AppendLine();
                sb.AppendLine("サーバーへの接続中、設定されたタイムアウト時間を超過したため、処理を中止しました。");
                sb.AppendLine();
                sb.AppendLine("次の操作を試してください。");
                sb.AppendLine("・インターネットへの接続を確認してください。");
                sb.AppendLine("・しばらく時間をおいてからオンラインアップデートを行ってください。");
                sb.Append("・オプションメニューの各種設定画面より、タイムアウト時間の設定を長くしてください。");
                MessageBox.Show(owner, sb.ToString(), Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                throw new UnexecutableException(ex);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("オンラインアップデートを実行できません。");
                sb.AppendLine();
                sb.AppendLine("サーバーへ接続できませんでした。");
                sb.AppendLine();
                sb.AppendLine("次の操作を試してください。");
                sb.AppendLine("・インターネットへの接続を確認してください。");
                sb.Append("・しばらく時間をおいてからオンラインアップデートを行ってください。");
                MessageBox.Show(owner, sb.ToString(), Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                throw new UnexecutableException(ex);
            }

            UpdateBatchContext context;
            try
            {
                // UpdateWorkingException from creating the batch context is reported with the M311
                // resource message.
                context = NorviTor.UpdateFireworks.UpdateBatchContext.Create(Context);
            }
            catch (Obtato.NorviTor.UpdateFireworks.UpdateWorkingException ex)
            {
                MessageBox.Show(
                    owner,
                    Properties.Resources.M311,
                    Properties.Resources.AppCaption,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                throw new UnexecutableException(ex);
            }

            try
            {
                // A cancel request is sent through WorkerCancelClient before the update starts,
                // and any exception from it is discarded so the update still proceeds.
                using (var client = new WorkerCancelClient())
                {
                    client.Cancel();
                }
            }
            catch
            {
            }

            // Hiding the window is requested through the messenger before the update event is
            // raised.
            Messenger.Default.Send(this, new HideWindowMessage());

            // Only modules that are both visible and selected are passed on, so a hidden module is
            // left out even when checked.
            context.UpdateModules = new List<UpdateModuleInfo>(
                UninstalledModules.Where(m => m.IsVisible && m.IsSelected));

            // Clearing the flag keeps CancelUpdate from showing its notice once the update has
            // been started.
            IsShowCancelMessage = false;
            OnStartUpdateRequested(context);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnStartUpdateRequested(UpdateBatchContext e)
        {
            if (StartUpdateRequested != null)
            {
                // Handlers receive the batch context whose UpdateModules list was filled just
                // before this call.
                StartUpdateRequested(this, e);
            }
        }
    }
}
