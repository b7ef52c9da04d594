/*
 * Holds a fixed table of online services that is built on the first read of Instance and looked up
 * by service id and service menu id through the indexer. Each entry combines a related product id,
 * a service URL read from PublicURLManager, and a ProductInfoItem carrying a negative product id
 * and the Online generation. Lookups of unknown pairs return null instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.MessageCenter.Client.Utility;

namespace Obtato.MessageCenter.Client.Model.Launcher
{
    /// <summary>
    /// オンラインサービス定義
    /// </summary>
    internal sealed class OnlineServiceDefinition
    {
        /// <summary>
        /// 会計オンラインの製品ID
        /// </summary>
        public const int ProductId_KaikeiOL = -8000;

        /// <summary>
        /// 青色申告オンラインの製品ID
        /// </summary>
        public const int ProductId_AoiroOL = -8010;

        /// <summary>
        /// 白色申告オンラインの製品ID
        /// </summary>
        public const int ProductId_ShiroiroOL = -8020;

        /// <summary>
        /// 給与明細オンライン（ex 21)の製品ID
        /// </summary>
        public const int ProductId_PayrollOL = -8030;

        /// <summary>
        /// 給与明細オンライン（第二世代）の製品ID
        /// </summary>
        public const int ProductId_NxPayrollOL = -8040;

        /// <summary>
        /// Misocaの製品ID
        /// </summary>
        public const int ProductId_Misoca = -8050;

        /// <summary>
        /// 従業員オンライン 製品ID 
        /// </summary>
        public const int ProductId_EmployeeOL = -8060;

        /// <summary>
        /// 関連製品ID：会計オンライン
        /// </summary>
        public const int RelatedProductId_KaikeiOL = 2;

        /// <summary>
        /// 関連製品ID：青色オンライン
        /// </summary>
        public const int RelatedProductId_AoiroOL = 3;

        /// <summary>
        /// 関連製品ID：白色オンライン
        /// </summary>
        public const int RelatedProductId_ShiroiroOL = 4;

        /// <summary>
        /// 関連製品ID： 給与オンライン（ex21）
        /// </summary>
        public const int RelatedProductId_PayrollOL = 5;

        /// <summary>
        /// 関連製品ID：給与オンライン（第二世代）
        /// </summary>
        public const int RelatedProductId_NxPayrollOL = 5;


        /// <summary>
        /// 関連製品ID：Misoca
        /// </summary>
        public const int RelatedProductId_Misoca = 7;

        /// <summary>
        /// 関連製品ID：従業員オンライン
        /// </summary>
        public const int RelatedProductId_EmployeeOL = 20;

        /// <summary>
        /// シングルトン実体
        /// </summary>
        private static OnlineServiceDefinition instance;

        /// <summary>
        /// 内部テーブル
        /// </summary>
        private Dictionary<OnlineServiceKey, OnlineServiceInfo> Table;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private OnlineServiceDefinition()
        {
            // Each URL is read once, while the table is built; entries keep those strings for the
            // life of the singleton.
            IPublicURLManager publicURL = PublicURLManager.Singleton;

            // Keys are compared by OnlineServiceKey's Equals and GetHashCode, so two separately
            // built keys with the same strings find the same entry.
            Table = new Dictionary<OnlineServiceKey, OnlineServiceInfo>();

            AddTable(new OnlineServiceInfo(RelatedProductId_KaikeiOL, "kaikei", "entry", 
                                           publicURL.KaikeiOLURL,
												new ProductInfoItem(ProductId_KaikeiOL,
																		ObtatoGeneration.Online, 
																		"KaikeiOL",
																		"ひばり会計 オンライン",
																		"12100", 
																		null)
											)
						);

            AddTable(new OnlineServiceInfo(RelatedProductId_AoiroOL, "shinkoku", "blue", 
                                           publicURL.AoiroOLURL,
												new ProductInfoItem(ProductId_AoiroOL,
																		ObtatoGeneration.Online, 
																		"AoiroOL",
																		"ひばりの青色申告 オンライン",
																		"10000", 
																		null)
											)
						);

            // "shinkoku" is used by two entries; the menu ids "blue" and "white" keep their keys
            // apart.
            AddTable(new OnlineServiceInfo(RelatedProductId_ShiroiroOL, "shinkoku", "white", 
                                           publicURL.ShiroiroOLURL,
												new ProductInfoItem(ProductId_ShiroiroOL,
																		ObtatoGeneration.Online, 
																		"ShiroiroOL",
																		"ひばりの白色申告 オンライン",
																		"11000", 
																		null)
											)
						);

            AddTable(new OnlineServiceInfo(RelatedProductId_PayrollOL, "payroll", "kyuyo", 
                                           publicURL.PayrollOLURL,
												new ProductInfoItem(ProductId_PayrollOL,
																		ObtatoGeneration.Online, 
																		"PayrollOL",
																		"ひばりの給与明細 オンライン",
																		"22000", 
																		null)
											)
						);

            // Entries are keyed only by service id and menu id, so other values may repeat. This
            // entry shares its related product id 5, display name and fifth argument with the
            // previous payroll entry. It differs in its key "nxpayroll"/"entry", its product id
            // and its URL. The menu id "entry" also appears for "kaikei", and the different
            // service id keeps the two apart.
            AddTable(new OnlineServiceInfo(RelatedProductId_NxPayrollOL, "nxpayroll", "entry",
                                           publicURL.NxPayrollOLURL,
												new ProductInfoItem(ProductId_NxPayrollOL,
																		ObtatoGeneration.Online,
																		"NxPayrollOL",
																		"ひばりの給与明細 オンライン",
																		"22000",
																		null)
											)
						);

			AddTable(new OnlineServiceInfo(RelatedProductId_Misoca, "misoca", "invoice", 
                                            publicURL.MisocaURL,
												new ProductInfoItem(ProductId_Misoca,
																		ObtatoGeneration.Online, 
																		"Misoca",
																		"Misoca",
																		"24000", 
																		null)
											)
						);

            AddTable(new OnlineServiceInfo(RelatedProductId_EmployeeOL, "employee", "jugyoin",
                                            publicURL.EmployeeOLURL,
                                                new ProductInfoItem(ProductId_EmployeeOL,
                                                                        ObtatoGeneration.Online,
                                                                        "EmployeeOL",
                                                                        "ひばりの従業員 オンライン",
                                                                        "25000",
                                                                        null)
                                            )
                        );
        }

        /// <summary>
        /// テーブルに情報追加
        /// </summary>
        /// <param name="info"></param>
        private void AddTable(OnlineServiceInfo info)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so every pair added in
            // the constructor must be distinct; the seven pairs here are. Such an exception would
            // leave the first read of Instance.
            OnlineServiceKey key = new OnlineServiceKey(info.ServiceId, info.ServiceMenuId);
            Table.Add(key, info);
        }

        /// <summary>
        /// シングルトンインスタンスへの参照
        /// </summary>
        public static OnlineServiceDefinition Instance
        {
            get
            {
                // The table is built on the first read of Instance, and every later read returns
                // that same object.
                if (instance == null)
                {
                    instance = new OnlineServiceDefinition();
                }

                return instance;
            }
        }

        /// <summary>
        /// インデクサアクセス
        /// </summary>
        /// <param name="serviceId">serviceId</param>
        /// <param name="serviceMenuId">serviceMenuId</param>
        /// <returns>一致する情報</returns>
        public OnlineServiceInfo this[string serviceId, string serviceMenuId]
        {
            get
            {
                // A temporary key is built so that the lookup uses OnlineServiceKey's equality.
                OnlineServiceKey key = new OnlineServiceKey(serviceId, serviceMenuId);

                // Any pair not in the table, including one with null parts, returns null.
                return Table.ContainsKey(key) ? Table[key] : null;
            }
        }

        /// <summary>
        /// キー用クラス
        /// </summary>
        private class OnlineServiceKey
        {
            /// <summary>
            /// 構築
            /// </summary>
            /// <param name="serviceId">サービスID</param>
            /// <param name="serviceMenuId">サービスメニューID</param>
            public OnlineServiceKey(string serviceId, string serviceMenuId)
            {
                this.ServiceId = serviceId;
                this.ServiceMenuId = serviceMenuId;
            }

            /// <summary>
            /// サービスID
            /// </summary>
            public string ServiceId
            {
                get;
                private set;
            }

            /// <summary>
            /// サービスメニューID
            /// </summary>
            public string ServiceMenuId
            {
                get;
                private set;
            }

            /// <summary>
            /// ハッシュコード
            /// </summary>
            /// <returns>オブジェクトのハッシュコード</returns>
            public override int GetHashCode()
            {
                // Either part null gives 0; otherwise the hash of the two strings joined together
                // is used. Joining lets ("ab","c") and ("a","bc") share a hash, but Equals still
                // tells them apart, so only the bucket placement is shared.
                return (this.ServiceId == null || this.ServiceMenuId == null)
                    ? 0
                    : (string.Concat(this.ServiceId, this.ServiceMenuId)).GetHashCode();
            }

            /// <summary>
            /// 等価かどうか
            /// </summary>
            /// <param name="obj">探す相手</param>
            /// <returns>同一かどうか</returns>
            public override bool Equals(object obj)
            {
                OnlineServiceKey key = obj as OnlineServiceKey;

                // String == is ordinal and case-sensitive, so "Kaikei" does not match "kaikei";
                // objects of any other type compare unequal.
                return (key == null)
                    ? false
                    : (this.ServiceId == key.ServiceId && this.ServiceMenuId == key.ServiceMenuId);
            }
        }
    }
}
