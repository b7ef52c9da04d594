/*
 * Tracks the current and maximum page for the preview pager. It also keeps the next and previous
 * enable flags in step with them. MaxPageNo changes only through Initialize, and a change resets
 * the current page. A valid current-page write recomputes the step flags, and Next, Previous and
 * GotoPage all go through that setter.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// ページ操作コントロール用モデルクラス。
    /// </summary>
    public class PageControlModel : NotifyPropertyChangedObject
    {
        public PageControlModel()
        {
            currentPageNo = 0;
            maxPageNo = 0;
        }

        private int currentPageNo;

        /// <summary>
        /// 現在のページNo。
        /// </summary>
        public int CurrentPageNo
        {
            get { return currentPageNo; }
            // Values outside 1 to MaxPageNo are ignored. The notification is still raised, so
            // bound controls read back the unchanged page.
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

        private int maxPageNo;

        /// <summary>
        /// 最大ページNo。
        /// </summary>
        public int MaxPageNo
        {
            get { return maxPageNo; }
            // An equal value does nothing. A negative value is not stored but is still notified.
            // An accepted value resets the current page to 1, or to 0 for an empty range.
            private set
            {
                if (maxPageNo != value)
                {
                    if (value >= 0)
                    {
                        maxPageNo = value;
                        InitializeCurrentPageNo();
                    }
                    this.NotifyPropertyChanged(() => MaxPageNo);
                }
            }
        }

        private int recordNumPerPage;
        /// <summary>
        /// 1ページの表示件数
        /// </summary>
        public int RecordNumPerPage
        {
            get { return recordNumPerPage; }
            // Set by SelectablePrintModel from the page's displayable record count; it raises no
            // notification.
            set { recordNumPerPage = value; }
        }

        private bool enableNext;
        /// <summary>
        /// 次ページが使用可能か否か判定するプロパティ。
        /// </summary>
        public bool IsEnableNext
        {
            get { return enableNext; }
            private set { enableNext = value; this.NotifyPropertyChanged(() => IsEnableNext); }
        }

        private bool enablePrevious;
        /// <summary>
        /// 前ページが使用可能か否か判定するプロパティ。
        /// </summary>
        public bool IsEnablePrevious
        {
            get { return enablePrevious; }
            private set { enablePrevious = value; this.NotifyPropertyChanged(() => IsEnablePrevious); }
        }

        #region ローカル変数用メソッド
        /// <summary>
        /// Example: with max 3 and current 1, next is enabled (2 &lt;= 3) and previous is disabled
        /// (0 &gt;= 1 fails).
        /// </summary>
        private void SetStepEnable()
        {
            IsEnableNext = (currentPageNo + 1 <= maxPageNo);
            IsEnablePrevious = (currentPageNo - 1 >= 1);
        }

        private void InitializeCurrentPageNo()
        {
            CurrentPageNo = (maxPageNo == 0) ? 0 : 1;
        }
        #endregion

        /// <summary>
        /// 指定されたページNoは現在の最大ページNo内の値であるかを判定。
        /// </summary>
        public bool IsValidateCurrentNo(int checkValue)
        {
            // Page 0 is never valid, even when the maximum is 0.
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
        /// 前ページの戻ります。
        /// </summary>
        public void Previous()
        {
            if (IsEnablePrevious)
            {
                CurrentPageNo--;
            }
        }

        /// <summary>
        /// 指定に該当するページに移動。
        /// </summary>
        public bool GotoPage(int pageNo)
        {
            var isValidate = IsValidateCurrentNo(pageNo);
            if (isValidate)
            {
                CurrentPageNo = pageNo;
            }
            return isValidate;
        }
    }
}
