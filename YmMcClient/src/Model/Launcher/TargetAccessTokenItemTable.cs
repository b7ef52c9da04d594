/*
 * Builds, once, a lookup from each account-linking target type to its link request, redirect page
 * and login generator URL. The Instance property creates the object on first read and returns the
 * same object afterwards. The constructor fills Table with three entries. Only the MISOCA entry
 * takes its URLs from the public URL manager; the other two leave them null.
 */
using System.Collections.Generic;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.MessageCenter.Client.Model.Launcher {
    /// <summary>
    /// アカウント連携情報テーブル。
    /// </summary>
    internal sealed class TargetAccessTokenItemTable {

        /// <summary>
        /// インスタンス。
        /// </summary>
        private static TargetAccessTokenItemTable instance;

        /// <summary>
        /// URL。
        /// </summary>
        private IPublicURLManager UrlManager = PublicURLManager.Singleton;

        /// <summary>
        /// アカウント連携情報テーブルを生成する。
        /// </summary>
        private TargetAccessTokenItemTable() {

            // The UrlManager field initializer has already run when this constructor body starts,
            // so the URL properties read below are available.
            this.Table = new Dictionary<TargetAccessTokenType, TargetAccessTokenItem>();

            // Dictionary.Add throws on a repeated key, so each type can be registered only once
            // here.
            this.Table.Add(TargetAccessTokenType.MISOCA,
                new TargetAccessTokenItem(
                    new TargetAccessTokenRequestDto() {
                        ServiceId = "mypodt",
                        TargetService = "misoca"
                    },
                    UrlManager.RedirectPageMisoca,
                    UrlManager.LoginGeneratorMisoca
                )
            );

            // This entry has service IDs but no redirect page or login generator URL.
            this.Table.Add(TargetAccessTokenType.DAIKO,
                new TargetAccessTokenItem(
                    new TargetAccessTokenRequestDto() {
                        ServiceId = "mypodt",
                        TargetService = "daikou",
                    },
                    null,
                    null
                )
            );

            // Both request fields and both URLs stay null for this type.
            this.Table.Add(TargetAccessTokenType.DAIKOJIGYOSHA,
                new TargetAccessTokenItem(
                    new TargetAccessTokenRequestDto() {
                        ServiceId = null,
                        TargetService = null,
                    },
                    null,
                    null
                )
            );
        }

        /// <summary>
        /// インスタンスを取得する。
        /// </summary>
        public static TargetAccessTokenItemTable Instance {
            get {

                // URLs are read from the manager only during this first construction. Later reads
                // return the same table.
                if (instance == null) {
                    instance = new TargetAccessTokenItemTable();
                }

                return instance;
            }
        }

        /// <summary>
        /// テーブルを取得する。
        /// </summary>
        public Dictionary<TargetAccessTokenType, TargetAccessTokenItem> Table { get; private set; }
    }
}
