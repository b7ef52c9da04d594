/*
 * Maps a service id and service menu id to the OnlineServiceInfo of a web service, which holds its
 * related product id, URL and ProductInfoItem. The private constructor registers a fixed set of
 * entries once, on the first access to Instance, and reads the URLs from
 * PublicURLManager.Singleton at that moment. AddTable puts entries that have a menu id into a
 * table keyed by both ids, and entries without one into a table keyed by service id alone. The
 * indexer searches the first table and then falls back to the second.
 */
using System.Collections.Generic;
using Obtato.CommonApp.CCProxy.Communication;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.MessageCenter.Client.Model.Launcher
{
    internal sealed class OnlineServiceDefinition
    {
        //OL定義ファイル情報
        private static OnlineServiceDefinition instance;
        /// <summary>
        /// Entries that have a service menu id, keyed by the (ServiceId, ServiceMenuId) pair.
        /// </summary>
        private Dictionary<OnlineServiceKey, OnlineServiceInfo> Table;
		private Dictionary<string, OnlineServiceInfo>           TableServiceId; // ServiceMenuId　不要な場合用

        //Product Id
        public const int ProductId_KaikeiOL = -8000;              //弥生会計OL
        public const int ProductId_AoiroOL = -8010;               //やよいの青色申告 オンライン
        public const int ProductId_ShiroiroOL = -8020;            //やよいの白色申告 オンライン
        public const int ProductId_PayrollOL = -8030;             //やよいの給与明細 オンライン
        public const int ProductId_NxPayrollEntry = -8040;        //弥生給与entry （弥生給与NEXTだけど、給与の明細に誘導）
        public const int ProductId_Misoca = -8050;                //Misoca
        public const int ProductId_EmployeeOL = -8060;            //やよいの給与明細 オンライン(従業員様専用サーバ)
        public const int ProductId_NxPayrollStandard = -8070;     //弥生給与NEXT スタンダード
        public const int ProductId_NxKaikei = -8080;              //弥生会計 NEXT
        public const int ProductId_NxCommerce = -8090;            //商魂武蔵NEXT
        public const int ProductId_NxExpense = -8100;             //弥生経費NEXT
        public const int ProductId_NxVouchers = -8110;            //弥生証憑NEXT
        public const int ProductId_NxAttendex = -8120;            //弥生勤怠NEXT
        public const int ProductId_NxHris = -8130;                //弥生労務NEXT

        //Related Product Id（仮IDである場合（-1001~-999で登録処理されていない可能性が高い）がある。）
        public const int RelatedProductId_KaikeiOL = 2;              //弥生会計OL
        public const int RelatedProductId_AoiroOL = 3;               //やよいの青色申告 オンライン
        public const int RelatedProductId_ShiroiroOL = 4;            //やよいの白色申告 オンライン
        public const int RelatedProductId_PayrollOL = 5;             //やよいの給与明細 オンライン
        public const int RelatedProductId_NxPayrollEntry = 5;        //弥生給与entry ↑に合わせる。
        public const int RelatedProductId_Misoca = 7;                // Misoca 
        public const int RelatedProductId_EmployeeOL = 20;           //やよいの給与明細 オンライン(従業員様専用サーバ),弥生会計Next,弥生人事労務Next(Web給与プランは関連製品情報無し,だが多分大丈夫…
        public const int RelatedProductId_NxPayrollStandard = 8;     //給与Next Web給与もこのサーバ使うかな…使うかも
        public const int RelatedProductId_NxKaikei = 20;             //弥生会計 NEXT
        public const int RelatedProductId_NxCommerce = 21;           //商魂武蔵NEXT
        public const int RelatedProductId_NxExpense = 22;            //弥生経費NEXT
        public const int RelatedProductId_NxVouchers = 23;           //弥生証憑NEXT
        public const int RelatedProductId_NxAttendex = 24;           //弥生勤怠NEXT
        public const int RelatedProductId_NxHris = 25;               //弥生労務NEXT


        /// <summary>
        /// Registers thirteen services: six with a menu id go into Table, and seven passing
        /// string.Empty go into TableServiceId. Product ids are the negative ProductId_ constants,
        /// -8000 downward in steps of 10. Related ids repeat: RelatedProductId_PayrollOL and
        /// RelatedProductId_NxPayrollEntry are both 5, and RelatedProductId_EmployeeOL and
        /// RelatedProductId_NxKaikei are both 20.
        /// </summary>
        private OnlineServiceDefinition()
        {
            // Each URL property is read once here, when the singleton is built, and its value is
            // passed to OnlineServiceInfo.
            IPublicURLManager puManager = PublicURLManager.Singleton;

            Table = new Dictionary<OnlineServiceKey, OnlineServiceInfo>();
			TableServiceId = new Dictionary<string, OnlineServiceInfo>();

            AddTable(new OnlineServiceInfo(RelatedProductId_KaikeiOL, "kaikei", "entry", puManager.KaikeiOLURL,
                  new ProductInfoItem(ProductId_KaikeiOL, ObtatoGeneration.Online, "KaikeiOL", "弥生会計 オンライン", "12100", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_AoiroOL, "shinkoku", "blue", puManager.AoiroOLURL,
                  new ProductInfoItem(ProductId_AoiroOL, ObtatoGeneration.Online, "AoiroOL", "やよいの青色申告 オンライン", "10000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_ShiroiroOL, "shinkoku", "white", puManager.ShiroiroOLURL,
                  new ProductInfoItem(ProductId_ShiroiroOL, ObtatoGeneration.Online, "ShiroiroOL", "やよいの白色申告 オンライン", "11000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_PayrollOL, "payroll", "kyuyo", puManager.PayrollOLURL,
                  new ProductInfoItem(ProductId_PayrollOL, ObtatoGeneration.Online, "PayrollOL", "やよいの給与明細 オンライン", "22000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_Misoca, "misoca", "invoice", puManager.MisocaURL,
                  new ProductInfoItem(ProductId_Misoca, ObtatoGeneration.Online, "Misoca", "Misoca", "24000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_EmployeeOL, "employee", "jugyoin", puManager.EmployeeOLURL,
                    new ProductInfoItem(ProductId_EmployeeOL, ObtatoGeneration.Online, "EmployeeOL", "やよいの従業員 オンライン", "25000", null)));

            // This entry passes RelatedProductId_EmployeeOL, which has the same value, 20, as
            // RelatedProductId_NxKaikei.
            AddTable(new OnlineServiceInfo(RelatedProductId_EmployeeOL, "nxkaikei", string.Empty, puManager.NxKaikeiOLURL,
                    new ProductInfoItem(ProductId_NxKaikei, ObtatoGeneration.Online, "NxKaikei", "弥生会計 Next", "32000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_NxCommerce, "nxcommerce", string.Empty, puManager.NxCommerceOLURL,
                    new ProductInfoItem(ProductId_NxCommerce, ObtatoGeneration.Online, "NxCommerce", "弥生請求 Next", "33000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_NxExpense, "nxexpense", string.Empty, puManager.NxExpenseOLURL,
                    new ProductInfoItem(ProductId_NxExpense, ObtatoGeneration.Online, "NxExpense", "弥生経費 Next", "35000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_NxVouchers, "nxvouchers", string.Empty, puManager.NxVouchersOLURL,
                    new ProductInfoItem(ProductId_NxVouchers, ObtatoGeneration.Online, "NxVouchers", "弥生証憑 Next", "34000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_NxPayrollStandard, "nxpayroll", string.Empty, puManager.NxPayrollOLURL,
                    new ProductInfoItem(ProductId_NxPayrollStandard, ObtatoGeneration.Online, "NxPayroll", "弥生給与 Next", "31000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_NxAttendex, "nxattend", string.Empty, puManager.NxAttendexOLURL,
                    new ProductInfoItem(ProductId_NxAttendex, ObtatoGeneration.Online, "NxAttend", "弥生勤怠 Next", "36000", null)));

            AddTable(new OnlineServiceInfo(RelatedProductId_NxHris, "nxhris", string.Empty, puManager.NxHrisOLURL,
                    new ProductInfoItem(ProductId_NxHris, ObtatoGeneration.Online, "NxHris", "弥生労務 Next", "37000", null)));
        }

        private void AddTable(OnlineServiceInfo info)
        {
			// サービスメニューＩＤが無しの場合はサービスＩＤだけで定義テーブル登録
			if (string.IsNullOrEmpty(info.ServiceMenuId))
			{
				// Keyed by service id alone, for example "nxkaikei" registered with string.Empty.
				// Dictionary.Add throws ArgumentException on a repeated key, so two menu-less
				// entries cannot share a service id.
				this.TableServiceId.Add(info.ServiceId, info);
			}
			else
			{
				OnlineServiceKey key = new OnlineServiceKey(info.ServiceId, info.ServiceMenuId);

				// The same uniqueness applies to the pair. "shinkoku" appears twice, but with the
				// menus "blue" and "white", so both entries fit.
				this.Table.Add(key, info);
			}
        }

        /// <summary>
        /// OnlineServiceDefinitionのインスタンス
        /// </summary>
        public static OnlineServiceDefinition Instance
        {
            get
            {
                // Built lazily on first access; the constructor's table entries are fixed from
                // then on.
                if (instance == null)
                {
                    instance = new OnlineServiceDefinition();
                }
                return instance;
            }
        }

        /// <summary>
        /// 指定したサービスＩＤ，サービスメニューＩＤに該当する定義テーブル情報を取得するインデクサ
        /// </summary>
        /// <param name="serviceId"></param>サービスＩＤ
        /// <param name="serviceMenuId"></param>サービスメニューＩＤ
        /// <returns></returns>
        /// 該当するレコードが無い場合，null
        public OnlineServiceInfo this[string serviceId, string serviceMenuId]
        {
            get
            {
                // Lookup order: this["shinkoku", "blue"] hits Table. this["nxkaikei", "x"] misses
                // Table and then finds the service-id entry, so any menu id matches a menu-less
                // service. this["shinkoku", "green"] finds neither and returns null.
                OnlineServiceKey key = new OnlineServiceKey(serviceId, serviceMenuId);
                if (Table.ContainsKey(key))
                {
                    return Table[key];
                }
				else if (TableServiceId.ContainsKey(serviceId))
				{
					return TableServiceId[serviceId];
				}
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// OL定義ファイルの１レコードのキー
        /// </summary>
        private class OnlineServiceKey
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="serviceId"></param>サービスＩＤ
            /// <param name="serviceMenuId"></param>サービスメニューＩＤ
            public OnlineServiceKey(string serviceId, string serviceMenuId)
            {
                ServiceId = serviceId;
                ServiceMenuId = serviceMenuId;
            }

            /// <summary>
            /// サービスＩＤ
            /// </summary>
            public string ServiceId { get; private set; }

            /// <summary>
            /// サービスメニューＩＤ
            /// </summary>
            public string ServiceMenuId { get; private set; }

            /// <summary>
            /// ハッシュテーブルのハッシュコード
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                // A null in either part gives hash 0. Equals still compares both parts, so such a
                // key only matches a key with the same values, nulls included.
                if (ServiceId == null || ServiceMenuId == null)
                {
                    return 0;
                }
                else
                {
                    // Hashing the joined string lets ("ab", "c") and ("a", "bc") share a hash
                    // code. Equals below keeps them apart by comparing each part separately.
                    return (ServiceId + ServiceMenuId).GetHashCode();
                }
            }

            /// <summary>
            /// 自分と引数が等しいかどうか
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                OnlineServiceKey other = obj as OnlineServiceKey;
                if (other == null)
                {
                    return false;
                }

                bool isSameServiceId;
                bool isSameMenuServiceId;
                // String == compares ordinally and is case-sensitive, so "Shinkoku" would not
                // match a key registered as "shinkoku".
                isSameServiceId = (this.ServiceId == other.ServiceId);
                isSameMenuServiceId = (this.ServiceMenuId == other.ServiceMenuId);
                return isSameServiceId && isSameMenuServiceId;
            }
        }
    }
}
