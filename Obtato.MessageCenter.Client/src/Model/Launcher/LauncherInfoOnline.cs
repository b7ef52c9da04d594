/*
 * Launcher entry for a web service. It wraps the ProductInfoItem of an OnlineServiceInfo and keeps
 * the service URL in ProductUrl rather than local paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Obtato.MessageCenter.Client.Model.Launcher
{
    internal class LauncherInfoOnline : LauncherInfo
    {
        private LauncherInfoOnline(ProductInfoItem pii)
            : base(pii)
        {
        }



        /// <summary>
        /// Not assigned anywhere in this class, so ProductPath and ManualPath keep whatever the
        /// base or a caller sets.
        /// </summary>
        public override string ProductPath { get; protected set; }

        /// <summary>
        /// マニュアルパス
        /// </summary>
        public override string ManualPath { get; protected set; }

        /// <summary>
        /// オンラインサービスURL
        /// </summary>
        public string ProductUrl { get; protected set; }

        /// <summary>
        /// Builds one entry per OnlineServiceInfo, in list order, taking ProductUrl from its
        /// ServiceUrl. An empty list yields null rather than an empty sequence, so callers must
        /// check for null.
        /// </summary>
        public static IEnumerable<LauncherInfo> LoadFromRegistry(List<OnlineServiceInfo> osinfolist)
        {

            List<LauncherInfo> items = new List<LauncherInfo>();

            foreach (var info in osinfolist)
            {
                LauncherInfoOnline item = new LauncherInfoOnline(info.InfoItem);
                item.ProductUrl = info.ServiceUrl;
                items.Add(item);
            }

            if (0 < items.Count)
            {
                return items;
            }
            else
            {
                return null;
            }
        }

       
    }
}
