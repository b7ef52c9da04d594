namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// ページ操作コントロール用モデルクラス。
    /// </summary>
    public class PageControlModel : NotifyPropertyChangedObject
    {
        private int currentPageNo;
        private int maxPageNo;
        private bool enableNext;
        private bool enablePrevious;

        /// <summary>
        /// 現在のページNo。Pages outside 1..MaxPageNo are refused but still announced, so a
        /// bound text box goes back to the page kept.
        /// </summary>
        public int CurrentPageNo
        {
            get { return currentPageNo; }
            set
            {
                if (IsValidateCurrentNo(value))
                {
                    currentPageNo = value;
                    SetStepEnable();
                }
                this.NotifyPropertyChanged(() => CurrentPageNo);
            }
        }

        /// <summary>
        /// 最大ページNo。A new page count goes back to page 1; the same count keeps the page.
        /// </summary>
        public int MaxPageNo
        {
            get { return maxPageNo; }
            private set
            {
                if (maxPageNo != value && value >= 0)
                {
                    maxPageNo = value;
                    CurrentPageNo = (maxPageNo == 0) ? 0 : 1;
                    SetStepEnable();
                    this.NotifyPropertyChanged(() => MaxPageNo);
                }
            }
        }

        /// <summary>
        /// 1ページの表示件数
        /// </summary>
        public int RecordNumPerPage { get; set; }

        /// <summary>
        /// 次ページが使用可能か否か
        /// </summary>
        public bool IsEnableNext
        {
            get { return enableNext; }
            private set { enableNext = value; this.NotifyPropertyChanged(() => IsEnableNext); }
        }

        /// <summary>
        /// 前ページが使用可能か否か
        /// </summary>
        public bool IsEnablePrevious
        {
            get { return enablePrevious; }
            private set { enablePrevious = value; this.NotifyPropertyChanged(() => IsEnablePrevious); }
        }

        private void SetStepEnable()
        {
            IsEnableNext = currentPageNo + 1 <= maxPageNo;
            IsEnablePrevious = currentPageNo - 1 >= 1;
        }

        /// <summary>
        /// 指定されたページNoは現在の最大ページNo内の値であるかを判定。
        /// </summary>
        public bool IsValidateCurrentNo(int checkValue)
        {
            return checkValue <= maxPageNo && checkValue > 0;
        }

        /// <summary>
        /// 最大ページNo設定。
        /// </summary>
        public void Initialize(int maxPageNum)
        {
            MaxPageNo = maxPageNum;
        }

        /// <summary>
        /// 次ページに進める。
        /// </summary>
        public void Next()
        {
            if (IsEnableNext)
            {
                CurrentPageNo++;
            }
        }

        /// <summary>
        /// 前ページに戻る。
        /// </summary>
        public void Previous()
        {
            if (IsEnablePrevious)
            {
                CurrentPageNo--;
            }
        }
    }
}
