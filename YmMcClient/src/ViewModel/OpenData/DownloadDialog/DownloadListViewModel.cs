/*
 * A display row for the download dialog: it copies a ChoiceList entry's fields into itself and
 * adds a formatted update time and the updater ID for the view.
 */
using Obtato.Drive.OLRenkei.Interface.DTO;
using Obtato.MessageCenter.Client.Common;


namespace Obtato.MessageCenter.Client.ViewModel.OpenData.DownloadDialog
{
    /// <summary>
    /// OLファイル一覧テーブルView連携用クラス
    /// </summary>
    public class DownloadListViewModel: ChoiceList
    {
        /// <summary>
        /// View用更新日時
        /// </summary>
        public string ViewUpdateDate
        {
            get
            {
                if (this.UpdateDateTime.HasValue)
                {
                    // Quoting the separators keeps / and : literal whatever the current culture
                    // is.
                    return this.UpdateDateTime.Value.ToString(@"yyyy'/'MM'/'dd HH':'mm':'ss");
                }
                // A missing timestamp shows as an empty cell.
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
        public DownloadListViewModel(ChoiceList dto, string officeName)
        {
            this.OfficeName = officeName;

            // The SequenceNo 0 entry gets the office name and a full-width colon in front of its
            // file name. Example: office A and file x give A：x, and an empty office name gives ：x.
            if (dto.SequenceNo == 0)
            {
                this.FileName = officeName + "：" + dto.FileName;
            }
            else
            {
                this.FileName = dto.FileName;
            }
            this.SequenceNo = dto.SequenceNo;
            this.UpdateDateTime = dto.UpdateDateTime;
            this.UpdateUserId = dto.UpdateUserId;
            this.UpdateUserObtatoId = dto.UpdateUserObtatoId;
            this.ServiceContractId = dto.ServiceContractId;
        }


    }
}
