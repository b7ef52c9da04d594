/*
 * A display row for the save-selection dialog: it copies a ChoiceList entry's fields and derives
 * view strings for the file name, update time and updater. Unlike DownloadListViewModel, it leaves
 * FileName unchanged and puts a fixed label only in ViewFileName.
 */
using Obtato.Drive.OLRenkei.Interface.DTO;
using Obtato.MessageCenter.Client.Common;


namespace Obtato.MessageCenter.Client.ViewModel.OpenData.SaveSelectDialog
{
    /// <summary>
    /// OLファイル一覧テーブルView連携用クラス
    /// </summary>
    public class SaveSelectListViewModel : ChoiceList
    {
        /// <summary>
        /// View用ファイル名
        /// </summary>
        public string ViewFileName
        {
            get
            {
                string ret = string.Empty;
                //使用開始時点のデータ
                if (SequenceNo == 0)
                {
                    // The SequenceNo 0 entry shows this fixed label instead of its file name;
                    // every other entry shows FileName.
                    ret = "使用開始時点のデータ";
                }
                else
                {
                    ret = this.FileName;
                }
                return ret;
            }

        }

        /// <summary>
        /// View用更新日時
        /// </summary>
        public string ViewUpdateDate
        {
            get
            {
                if (this.UpdateDateTime.HasValue)
                {
                    // Uses the same format as DownloadListViewModel, so the quoted separators stay
                    // literal in any culture; a missing time gives an empty string.
                    return this.UpdateDateTime.Value.ToString(@"yyyy'/'MM'/'dd HH':'mm':'ss");
                }
                return "";
            }
        }

        /// <summary>
        /// View用更新者
        /// </summary>
        public string ViewUpdateUser 
        {
            get
            {
                return this.UpdateUserObtatoId;
            }
        }

        /// <summary>
        /// 事業所名
        /// </summary>
        private string OfficeName { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dto">OLファイル一覧テーブルレスポンスDTO</param>
        /// <param name="officeName">事業所名</param>
        public SaveSelectListViewModel(ChoiceList dto, string officeName)
        {
            this.OfficeName = officeName;
            // FileName is copied as is. The label for SequenceNo 0 appears only when the name is
            // read through ViewFileName.
            this.FileName = dto.FileName;
            this.SequenceNo = dto.SequenceNo;
            this.UpdateDateTime = dto.UpdateDateTime;
            this.UpdateUserId = dto.UpdateUserId;
            this.UpdateUserObtatoId = dto.UpdateUserObtatoId;
            this.ServiceContractId = dto.ServiceContractId;
        }
    }
}
