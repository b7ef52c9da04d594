/*
 * Backs a dialog in which the user picks one save destination from a list of ChoiceList entries.
 * The constructor wraps each entry in a SaveSelectListViewModel together with the office name for
 * display. SelectedItem, by contrast, holds the chosen ChoiceList itself. The OK command can run
 * only once an item is selected, and running it only sets the inherited CloseWindow flag.
 */
using System.Collections.Generic;
using Obtato.Drive.OLRenkei.Interface;
using Obtato.Drive.OLRenkei.Interface.DTO;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData.SaveSelectDialog
{
    #region ビューモデル

    /// <summary>
    /// DialogSaveSelectWindow.xaml のビューモデルクラス
    /// </summary>
    public class DialogSaveSelectWindowViewModel : SelfClosableViewModelBase
    {
        #region 変数

        /// <summary>
        /// 選択オブジェクト
        /// </summary>
        private Obtato.Drive.OLRenkei.Interface.DTO.ChoiceList selectedItem;

        /// <summary>
        /// DTOListから画面表示用に変換したリスト
        /// </summary>
        private IList<Obtato.MessageCenter.Client.ViewModel.OpenData.SaveSelectDialog.SaveSelectListViewModel> saveList;

        #endregion

        #region コマンド

        /// <summary>
        /// OKボタンのコマンド
        /// </summary>
        public DelegateCommand<object> SaveSelectTryCommand { get; private set; }

        /// <summary>
        /// OKボタンのコマンド実行可否条件
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool CanSaveSelectTryCommandExecute(object obj)
        {
            // No selection keeps the OK command from running.
            if (this.selectedItem == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// OKボタンの押下処理
        /// </summary>
        /// <param name="obj"></param>
        private void SaveSelectTryCommandExecute(object obj)
        {
            // Only signals the window to close; SelectedItem keeps the chosen entry.
            this.CloseWindow = true;
        }

        #endregion

        #region 公開処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="resList"></param>
        /// <param name="officeName"></param>
        public DialogSaveSelectWindowViewModel(List<ChoiceList> resList, string officeName = "")
        {
            // 保存先選択画面表示前処理
            this.SaveSelectTryCommand = new DelegateCommand<object>(
                this.SaveSelectTryCommandExecute,
                this.CanSaveSelectTryCommandExecute);

            this.saveList = new List<SaveSelectListViewModel>();
            // Entries keep the order of resList, and each wrapper receives the same officeName,
            // which is empty by default.
            foreach (ChoiceList data in resList)
            {
                this.saveList.Add(new SaveSelectListViewModel(data, officeName));
            }
        }

        /// <summary>
        /// 選択項目を取得・設定する
        /// </summary>
        public ChoiceList SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                // Notifies only when the value differs from the current one.
                if (this.selectedItem != value)
                {
                    this.selectedItem = value;
                    this.OnPropertyChanged(() => this.SelectedItem);
                }
            }
        }

        /// <summary>
        /// リスト情報を取得・設定する
        /// </summary>
        public IList<Obtato.MessageCenter.Client.ViewModel.OpenData.SaveSelectDialog.SaveSelectListViewModel> SaveList
        {
            get
            {
                return this.saveList;
            }

            set
            {
                // Always notifies, even when the same list is assigned again.
                this.saveList = value;
                this.OnPropertyChanged(() => this.SaveList);
            }
        }

        #endregion
    }

    #endregion
}
