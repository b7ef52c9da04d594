/*
 * Retrieves the updater's own latest-version information as the first network step of an update
 * run. Fire aborts the whole run when the auto-update restraint applies, then checks the server
 * clock and forces a fresh URL list before requesting the self-update list. Cancellation is
 * checked between calls, and GetSelfUpdateList stores the result on the context.
 */
using System;

using Obtato.IxroTo;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Update;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// 自己更新情報を取得を行います。
    /// </summary>
    public class SelfUpdateFireworks : FireworksBase
    {
        /// <summary>
        /// 各ユーティリティに実行を要求します。
        /// </summary>
        /// <param name="context">
        /// 複数の職人たちに依頼をする時に、共通で使うキャッシュ情報の袋。
        /// </param>
        /// <exception cref="ArgumentException">
        ///   <para>第1引数のDbKeyIdプロパティに空値が設定されています。</para>
        ///   <para>第1引数のVersionプロパティに空値が設定されています。</para>
        ///   <para>第1引数のOSVersion.VersionMajorプロパティに正の値が設定されていません。</para>
        ///   <para>第1引数のOSVersion.VersionMinorプロパティに正の値が設定されていません。</para>
        ///   <para>第2引数はnullです。</para>
        ///   <para>第2引数のBaseUrlプロパティに空値が設定されています。</para>
        ///   <para>第2引数のConnectTimeoutプロパティに正の値が設定されていません。</para>
        ///   <para>第2引数のServiceRetryCountプロパティに正の値が設定されていません。</para>
        ///   <para>第3引数はnullです。</para>
        ///   <para>第3引数のYayoiRegNoプロパティに空値が設定されています。</para>
        ///   <para>第3引数のMajorVersionプロパティに正の値が設定されていません。</para>
        ///   <para>第3引数のSerialKeyプロパティに空値が設定されています。</para>
        /// </exception>
        public override void Fire(FireworkContext context)
        {
            // 通信間隔を確認
            if (context.IsConnectionRestraintForAutoUpdate())
            {
                // Unlike the license check's quiet return, Abort makes the runner skip all
                // remaining steps.
                context.Abort();
                return;
            }

            // サーバー時刻を確認
            context.CheckServerDate();
            if (IsCancelled)
            {
                context.Abort();
                return;
            }

            // Passing true replaces any list cached earlier on this context, and later steps
            // calling GetUrlList reuse this fresh one.
            UrlList urlList = context.GetUrlList(true);
            if (IsCancelled)
            {
                context.Abort();
                return;
            }

            // 製品クライアント最新情報の取得
            context.GetSelfUpdateList(urlList.OnetimeToken);
        }
    }
}
