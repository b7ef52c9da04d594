/*
 * Runs a checksum registration check on the pending ChecksumInfo in the shared view model and
 * derives IsIncompleteReportVisible from the result. FunctionExecute loops while a request is
 * pending. On each pass it either clones and clears the shared request, or sleeps 10 ms while an
 * image is loading, so a check never overlaps with voucher display. HasChecksumBizExecute performs
 * the check itself, and only the last request taken decides the final flag.
 */
using System.Threading;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.OpeLog;
using Obtato.VoucherViewer.UI.ViewModel;

namespace Obtato.VoucherViewer.Biz.Worker
{
    /// <summary>
    /// 証憑登録確認ワーカーBizクラス
    /// </summary>
    public class HasChecksumWorkerBiz : BaseWorkerBiz
    {
        /// <summary>運用ログ出力クラス</summary>
        public OpeLogging OperationLogging { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HasChecksumWorkerBiz()
            : base("証憑登録確認")
        {
        }

        /// <summary>
        /// 処理内容を実装したメソッド
        /// </summary>
        protected override void FunctionExecute()
        {
            if (!MainWindowViewModel.SharedVM.NextChecksumInfo.HasChecksumFlag)
            {
                return;
            }

            // Worked final update: noneImageFlag false, a deal that is not IsKichoDaikoEvidence,
            // and check true give IsIncompleteReportVisible true. If noneImageFlag or the agency
            // test is true, the flag is false whatever check holds.
            bool noneImageFlag = true;
            bool called = false;
            bool check = false;

            // 証憑登録確認対象がいる間は繰り返す
            ChecksumInfo checksumInfo = null;
            while (MainWindowViewModel.SharedVM.NextChecksumInfo.HasChecksumFlag)
            {
                // called is set even on passes that only sleep. If no pass took a request,
                // noneImageFlag keeps its initial true, so the final update can only set false.
                called = true;

                // 証憑の表示処理とタイミングが重ならないように、表示処理を行っていない時だけ処理を実行する。
                if (!MainWindowViewModel.SharedVM.IsLoadImage)
                {
                    // checksumInfoをコピー(ビューとビジネスロジックでオブジェクトを参照するため別オブジェクトに)
                    checksumInfo = (ChecksumInfo)MainWindowViewModel.SharedVM.NextChecksumInfo.Clone();

                    // 次の確認で使うため削除する。
                    MainWindowViewModel.SharedVM.NextChecksumInfo.Clear();

                    // イメージなしフラグを保持する
                    noneImageFlag = checksumInfo.NoneImageFlag;

                    // 証憑登録確認(チェックサム照合)をして結果を判定するフィールドに格納する
                    if (!noneImageFlag)
                    {
                        // check is updated only for requests with an image; a request without one
                        // leaves the previous value, which the final update then ignores because
                        // noneImageFlag is true.
                        check = this.HasChecksumBizExecute(checksumInfo);
                    }
                }
                else
                {
                    // 事前処理で表示を行っているので少し待つ
                    Thread.Sleep(10);
                }
            }

            // 証憑のロード中でなければ以下を行う
            if (called && !MainWindowViewModel.SharedVM.IsLoadImage)
            {
                // 記帳代行の場合、未取引フラグはOff で確定。
                bool forcedDaikoFlag = MainWindowViewModel.SharedVM.LpData != null && MainWindowViewModel.SharedVM.LpData.IsKichoDaikoEvidence();

                // 未取引フラグの更新
                MainWindowViewModel.SharedVM.IsIncompleteReportVisible = noneImageFlag || forcedDaikoFlag ? false : check;
            }
        }

        /// <summary>
        /// 証憑確認照合処理
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool HasChecksumBizExecute(ChecksumInfo info)
        {
            // A new HasChecksumBiz is built per request from that request's token and checksum;
            // Execute runs before Result is read, and CheckResult is returned unchanged.
            HasChecksumBiz hasChecksumBiz = new HasChecksumBiz()
            {
                JigyoshoToken = info.JigyoshoToken,
                Checksum = info.Checksum,
                OperationLogging = this.OperationLogging
            };
            hasChecksumBiz.Execute();

            return hasChecksumBiz.Result.CheckResult;
        }
    }
}
