/*
 * Holds the module data behind three lists, all derived from one ProductModuleCollection: modules
 * not yet installed, modules already installed, and modules whose display can be edited. The
 * constructor calls RestoreHiddenState before Refresh, so any restored hidden state is in place
 * before Uninstalled filters on IsVisible. Refresh replaces each collection with a new instance
 * and raises PropertyChanged for it, so views must bind through the property rather than hold the
 * old collection. Every uninstalled entry gets a CheckingCommand that wraps the validation
 * callback given to the constructor. SaveHiddenState writes visibility back through the same
 * HiddenModuleList.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.Controls;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.IxroTo;

namespace Obtato.YmUpdate.Model
{
    /// <summary>
    /// アップデートモジュールのコンテナ
    /// </summary>
    public class UpdateModuleContainer : INotifyPropertyChanged
    {
        /// <summary>
        /// 未インストールリストのチェックボックス有効無効のためのバリデーション
        /// </summary>
        Func<bool,object,bool> _validationForUninstalled;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="source">元になる <see cref="NorviTor.UpdateFireworks.ProductModuleCollection"/></param>
        /// <param name="product">製品情報</param>
        /// <param name="validationForUninstalled">
        /// 未インストールリストのチェックボックス有効無効のためのバリデーションのコールバック。
        /// 1 番目のパラメータには checkingExpected が、2 番目のパラメータには Checking の
        /// CommandParameter に指定した値が与えられます。</param>
        public UpdateModuleContainer(
            ProductModuleCollection source,
            ProductInfo product,
            Func<bool, object, bool> validationForUninstalled)
        {
            // Stored before Refresh runs, because Refresh wraps it in each module's
            // CheckingCommand.
            _validationForUninstalled = validationForUninstalled;

            Source = source;
            // Must exist before RestoreHiddenState runs on the next line.
            HiddenModuleList = new HiddenModuleList(product);

            RestoreHiddenState();
            // Assigns all three collections, which are null until this call.
            Refresh();
        }

        /// <summary>
        /// 元になる <see cref="NorviTor.UpdateFireworks.ProductModuleCollection"/>
        /// </summary>
        public ProductModuleCollection Source { get; private set; }

        /// <summary>
        /// 未インストールモジュール一覧に表示する <see cref="NorviTor.UpdateFireworks.UpdateModuleInfo"/> のリスト
        /// </summary>
        public ObservableCollection<UpdateModuleInfo> Uninstalled { get; private set; }

        /// <summary>
        /// インストール済み一覧に表示する <see cref="IxroTo.InstalledModuleInfo"/> のリスト
        /// </summary>
        public ObservableCollection<InstalledModuleInfo> Installed { get; private set; }


        /// <summary>
        /// 編集モジュール一覧の <see cref="EditableDisplayModuleInfo"/> リスト
        /// </summary>
        public ObservableCollection<EditableDisplayModuleInfo> Editable { get; private set; }

        /// <summary>
        /// 非表示モジュールリスト
        /// </summary>
        HiddenModuleList HiddenModuleList { get; set; }

        /// <summary>
        /// 初回表示時の未インストール一覧の選択状態を初期化する。
        /// セグメントが M のモジュールがある場合はそれらを選択。
        /// それ以外の場合はインストール可能で必須スペックを超えるアップデートモジュールを選択。
        /// </summary>
        public void InitializeSelection(Segment userSegment)
        {
            // Modules of segment M take priority; when any exist, only they are set to selected,
            // and every other module keeps its current IsSelected.
            var ms = Uninstalled.Where(m => m.Segment == Segment.M);
            // The query is lazy, so it is evaluated once here and once more by the loop below.
            if( ms.Count() > 0)
            {
                foreach (var m in ms)
                {
                    m.IsSelected = true;
                }
            }
            else
            {
                foreach(var i in Uninstalled)
                {
                    // Otherwise every module is set explicitly, to true only when it is
                    // installable for the user's segment and IsMoreThanRequired holds. For
                    // example, an installable module with IsMoreThanRequired false ends up
                    // unselected.
                    i.IsSelected = i.IsInstallableSegment(userSegment) && i.IsMoreThanRequired;
                }
            }
        }
        //--------------------------------------------------------------------
        // 情報更新
        //--------------------------------------------------------------------

        /// <summary>
        /// 未インストール一覧とインストール一覧を更新する。
        /// </summary>
        public void Refresh()
        {
            // まずは Source から未インストールのモジュールをすべて得る
            var um = Source.ToUninstallModules().UpdateModules;

            // インストール済みのモジュール
            var inst = InstalledModule.LoadFromRegistry(i => !string.IsNullOrEmpty(i.Category) &&
                !string.IsNullOrEmpty(i.Name) && !string.IsNullOrEmpty(i.Version));
            // インストール済みのモジュールはレジストリから取得する。
            // 未インストールモジュール一覧からインストール済みを引くことによって得る。
            var ut = um.Where(m => !inst.Any(i => i.ModuleID == m.module_id));

            // 未インストール一覧は ut の表示対象のみ表示する
            Uninstalled = new ObservableCollection<UpdateModuleInfo>(ut.Where(m => m.IsVisible));
            // Each Refresh gives every shown module a new CheckingCommand built from the stored
            // callback and that module. UninstalledModuleList queries this command through
            // CanExecute before toggling.
            foreach (var m in Uninstalled)
            {
                m.Checking = new CheckingCommand(_validationForUninstalled, m);
            }


            // インストール済み一覧
            Installed = new ObservableCollection<InstalledModuleInfo>(Source.ToInstalledModulesList());

            // 編集リストは必須スペックを超えないモジュールが対象
            var eb = um.Where(m => !m.IsMoreThanRequired);
            // Built from the full uninstalled set um, before the installed and IsVisible filters,
            // so hidden modules still appear here and can be shown again.
            Editable = new ObservableCollection<EditableDisplayModuleInfo>(eb.Select(m => new EditableDisplayModuleInfo(m)));

            // 表示が切り替わるようにしておく
            OnPropertyChanged("Uninstalled");
            OnPropertyChanged("Installed");
            OnPropertyChanged("Editable");
        }

        /// <summary>
        /// 編集一覧で画面を閉じたときなど、非表示状態をあからさまにしないと
        /// 取得できない「非表示状態」をシリアライズする。
        /// </summary>
        public void SaveHiddenState()
        {
            // Takes the module list fresh from Source, the same set that RestoreHiddenState passes
            // to Deserialize.
            var ums = Source.ToUninstallModules().UpdateModules;
            HiddenModuleList.Serialize(ums);
        }

        /// <summary>
        /// シリアライズしておいた非表示状態を復元する。
        /// </summary>
        public void RestoreHiddenState()
        {
            var ums = Source.ToUninstallModules().UpdateModules;
            // Applies the saved state to the modules Source returns now; the constructor calls
            // this before building the lists.
            HiddenModuleList.Deserialize(ums);
        }

        //--------------------------------------------------------------------
        // INotifyPropertyChanged の実装
        //--------------------------------------------------------------------

        /// <summary>
        /// プロパティの変更の通知 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの変更時に呼び出されます。
        /// </summary>
        /// <param name="propertyName">変更のあったプロパティ名</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
