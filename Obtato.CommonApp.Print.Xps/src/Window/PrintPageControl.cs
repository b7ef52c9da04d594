using System;
using System.Linq;
using Obtato.CommonApp.Print.OutputDevice;

namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// 印刷ページ範囲を設定するコントロール
    /// The chosen pages go to the current writer's device range; UpdatePreview is raised after
    /// every change so the preview can grey out the pages left out.
    /// </summary>
    public class PrintPageControl : PrintControlBase
    {
        /// <summary>
        /// 印刷範囲が変わった時に発生
        /// </summary>
        public event Action UpdatePreview;

        /// <summary>
        /// Paging state of the print job; when set, its PrintRange is the range to start from.
        /// </summary>
        public IPrintPageControlJobInfo JobInfo { get; set; }

        public PrintPageControl(IPrintControlContext incontext) : base(incontext) { }

        public PrintPageControl() : this(null) { }

        /// <summary>
        /// 初期化: the range starts as the job's range, or as every page of the document.
        /// </summary>
        public void InitControl()
        {
            if (JobInfo != null && JobInfo.PrintRange != null)
            {
                SetRange(JobInfo.PrintRange.ToArray());
            }
            else if (CurrentDocument != null)
            {
                SetRange(new Range<int>(1, CurrentDocument.MaxPageNo).ToArray());
            }
        }

        /// <summary>
        /// 印刷範囲を設定 (1-based page numbers)
        /// </summary>
        public void SetRange(int[] pages)
        {
            if (JobInfo != null)
            {
                JobInfo.PrintRange = pages;
            }
            if (CurrentWriter != null && CurrentWriter.OutputDeviceInfo != null)
            {
                CurrentWriter.OutputDeviceInfo.Range = pages;
            }
            if (UpdatePreview != null)
            {
                UpdatePreview();
            }
        }
    }
}
