/*
 * Backs a download dialog that lists files from a response. The constructor orders the entries and
 * wraps each one in a DownloadListViewModel with the office name. The download command is enabled
 * whenever SelectedItem is not null.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.MessageCenter.Client.Common;
using Obtato.Drive.OLRenkei.Interface.DTO;


namespace Obtato.MessageCenter.Client.ViewModel.OpenData.DownloadDialog
{
    public class DialogDownloadWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// ダウンロードコマンド
        /// </summary>
        public DelegateCommand<object> DLtryCommand { get; private set; }

        /// <summary>
        /// ダウンロードコマンド可否
        /// </summary>
        /// <param name="obj">パラメータ</param>
        /// <returns>可否</returns>
        private bool CanDLtryCommandExecute(object obj)
        {
            // Enabled as soon as the view sets SelectedItem.
            if (selectedItem == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ダウンロードコマンド処理
        /// </summary>
        /// <param name="obj">パラメータ</param>
        private void DLtryCommandExecute(object obj)
        {
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="resList">ファイル取得時に返却されたリスト</param>
        /// <param name="officeName">事業所名</param>
        public DialogDownloadWindowViewModel(List<ChoiceList> resList, string officeName = "")
        {
            DLtryCommand = new DelegateCommand<object>(DLtryCommandExecute, CanDLtryCommandExecute);

            //最新の入力時点の順で並び替え
            var list = resList.Where(t => t.SequenceNo == 0)
                .Union(resList.Where(t => t.SequenceNo != 0).OrderByDescending(s => s.SequenceNo)).ToList();


            downloadList = new List<DownloadListViewModel>();

            foreach (var item in list)
            {
                // officeName defaults to an empty string, and the SequenceNo 0 entry still gets
                // the separator in that case.
                downloadList.Add(new DownloadListViewModel(item, officeName));
            }

        }


        /// <summary>
        /// viewで選択されたファイル
        /// </summary>
        private ChoiceList selectedItem;

        public ChoiceList SelectedItem
        {
            get
            {
                return this.selectedItem;
            }
            set
            {
                if (this.selectedItem != value)
                {
                    this.selectedItem = value;
                    this.OnPropertyChanged(() => SelectedItem);
                }
            }
        }


        /// <summary>
        /// 様々なファイルを表すリスト
        /// </summary>
        private IList<DownloadListViewModel> downloadList;

        public IList<DownloadListViewModel> DownloadList
        {
            get
            {
                return downloadList;
            }
            set
            {
                // Unlike SelectedItem, this setter raises PropertyChanged on every set, even when
                // given the same list.
                downloadList = value;
                this.OnPropertyChanged(() => DownloadList);
            }
        }

    }
}
