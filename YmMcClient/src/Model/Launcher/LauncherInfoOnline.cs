/*
 * Creates launcher entries for online services. LoadFromRegistry wraps each OnlineServiceInfo's
 * ProductInfoItem in a LauncherInfoOnline and copies its ServiceUrl into ProductUrl.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Obtato.MessageCenter.Client.Model.Launcher
{
    /// <summary>
    /// オンラインサービス ランチャー表示向けインフォメーション
    /// </summary>
    internal class LauncherInfoOnline : LauncherInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private LauncherInfoOnline(ProductInfoItem productInfoItem)
            : base(productInfoItem)
        {
        }

        /// <summary>
        /// 製品パス
        /// </summary>
        public override string ProductPath
        {
            get;
            protected set;
        }

        /// <summary>
        /// マニュアルパス
        /// </summary>
        public override string ManualPath
        {
            get;
            protected set;
        }

        /// <summary>
        /// 製品URL
        /// </summary>
        public string ProductUrl
        {
            get;
            protected set;
        }

        /// <summary>
        /// オンラインサービス情報一覧から生成する
        /// </summary>
        /// <returns>生成結果一覧</returns>
        public static IEnumerable<LauncherInfo> LoadFromRegistry(List<OnlineServiceInfo> osinfolist)
        {
            List<LauncherInfo> result = new List<LauncherInfo>();

            foreach (OnlineServiceInfo info in osinfolist)
            {
                LauncherInfoOnline onlineInfo = new LauncherInfoOnline(info.InfoItem);
                // ProductPath and ManualPath are not assigned here, so they stay null for these
                // entries.
                onlineInfo.ProductUrl = info.ServiceUrl;

                result.Add(onlineInfo);
            }

            // An empty input list yields null rather than an empty sequence, so callers must check
            // for null.
            return (0 < result.Count) ? result : null;
        }
    }
}
