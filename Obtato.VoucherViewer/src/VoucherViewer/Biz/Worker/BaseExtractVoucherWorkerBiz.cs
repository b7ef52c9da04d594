/*
 * Base for workers that turn downloaded voucher documents of one extension into per-page cache
 * images, running inside the background loop of BaseWorkerBiz. FunctionExecute drains
 * DealingIdQueue, but a non-empty TopPriorityDealingId takes precedence. SetTopPriorityDealingId
 * also raises IsForcedSuspension so that a running ExtractExecute requeues its dealing and stops.
 * Subclasses supply ExtractExecute. IsProcessing and TargetDealingId feed IsProcessingDealingId,
 * which callers poll while waiting on a dealing.
 */
using System;
using System.Collections.Generic;
using Obtato.VoucherViewer.Common;
using static Obtato.VoucherViewer.Common.Enumerated;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.UI.ViewModel;
using static Obtato.VoucherViewer.Common.CacheUtil;

namespace Obtato.VoucherViewer.Biz.Worker
{
    /// <summary>
    /// 証憑展開Worker基底クラス
    /// </summary>
    public class BaseExtractVoucherWorkerBiz : BaseWorkerBiz
    {
        #region プロパティ
        /// <summary>
        /// 展開する拡張子形式
        /// </summary>
        public ExtensionType ExtractExtensionType { get; set; }

        /// <summary>
        /// 証憑表示時の最優先時の取引ID
        /// </summary>
        public Guid TopPriorityDealingId { get; set; }

        /// <summary>
        /// 取引IDのキュー
        /// </summary>
        public Queue<Guid> DealingIdQueue { get; protected set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseExtractVoucherWorkerBiz(ExtensionType extensionType)
            : base($"{extensionType.ToString().ToUpper()}展開")
        {
            DealingIdQueue = new Queue<Guid>();
            TargetDealingId = Guid.Empty;
            ExtractExtensionType = extensionType;
            TopPriorityDealingId = Guid.Empty;
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// 最優先にする取引IDの設定
        /// </summary>
        public void SetTopPriorityDealingId(Guid dealingId)
        {
            // Raising suspension makes the current pass break out. LoopProcess clears the flag
            // afterwards, and the next pass starts with the priority dealing.
            IsForcedSuspension = true;
            TopPriorityDealingId = dealingId;
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// 関数実行
        /// </summary>
        protected override void FunctionExecute()
        {
            // Keeps looping while queued IDs remain or a priority ID is pending.
            while (0 < DealingIdQueue.Count || TopPriorityDealingId != Guid.Empty)
            {
                try
                {
                    // パフォーマンス向上:プログレスバーの表示を優先させるため取引一覧の画像展開を中断する
                    if (MainWindowViewModel.SharedVM.IsLoadImage && TopPriorityDealingId == Guid.Empty)
                    {
                        // While SharedVM.IsLoadImage is set, queued work pauses, but a priority
                        // dealing is still handled.
                        break;
                    }

                    if (this.IsForcedSuspension == true)
                    {
                        break;
                    }

                    if (TopPriorityDealingId == Guid.Empty)
                    {
                        this.TargetDealingId = DealingIdQueue.Dequeue();
                        Logger.Instance.Debug(new MaintenanceCode(500, 2), $"{this.FunctionName}[取引ID：{this.TargetDealingId}]");
                    }
                    else
                    {
                        this.TargetDealingId = TopPriorityDealingId;

                        if (this.IsForcedSuspension == true)
                        {
                            // TargetDealingId is cleared before breaking so the finally block does
                            // not consume TopPriorityDealingId. The next pass of LoopProcess then
                            // handles it.
                            TargetDealingId = Guid.Empty;
                            break;
                        }

                        Logger.Instance.Debug(new MaintenanceCode(500, 1), $"{this.FunctionName}[最優先取引ID：{this.TargetDealingId}]");
                    }


                    string filePath = FileUtil.GetDocumentFilePath(this.TargetDealingId, ExtractExtensionType);

                    if (string.IsNullOrEmpty(filePath))
                    {
                        // A dealing with no document of this extension is skipped. A skipped
                        // priority ID is still cleared in finally.
                        continue;
                    }

                    var elements = new Elements(filePath);
                    // The dealing is already fully cached when the name carries a page count and
                    // the cache file count matches it.
                    if (0 < elements.PageNumber && FileUtil.GetCacheFile(this.TargetDealingId).Count == elements.PageNumber)
                    {
                        continue;
                    }

                    // IsProcessing is set only for real extraction, so waiters see the dealing as
                    // in progress only from this point.
                    IsProcessing = true;

                    ExtractExecute(filePath);

                    if (IsForcedSuspension == true)
                    {
                        break;
                    }
                }
                finally
                {
                    // A priority dealing is consumed once its pass ends, whether it was extracted,
                    // skipped or threw.
                    if (TopPriorityDealingId == TargetDealingId)
                    {
                        TopPriorityDealingId = Guid.Empty;
                    }

                    IsProcessing = false;

                    System.Threading.Thread.Sleep(10); // 10ms待機
                }
            }
        }

        /// <summary>
        /// 展開処理
        /// </summary>
        protected virtual void ExtractExecute(string filePath)
        {
        }
        #endregion
    }
}
