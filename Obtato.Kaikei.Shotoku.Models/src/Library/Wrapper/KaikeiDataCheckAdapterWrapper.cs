/*
 * Client-side adapter for the data check service. The base constructor receives
 * ServiceEndpoint.DataCheckService, and every member hands a lambda to the inherited CallService;
 * the lambda calls the matching IDataCheckService operation on its argument and the result is
 * returned unchanged, so this class holds no state or logic of its own.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.ServiceContract;

namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
    /// <summary>
    /// データチェック処理を呼び出すメソッドを提供する。
    /// </summary>
    public class KaikeiDataCheckAdapterWrapper
        : AdapterWrapperBase<IDataCheckService>, IKaikeiDataCheckAdapterWrapper
    {
        /// <summary>
        /// The endpoint passed here is the one every call in this class goes through.
        /// </summary>
        public KaikeiDataCheckAdapterWrapper()
            : base(ServiceEndpoint.DataCheckService)
        {
        }

        /// <summary>
        /// 繰戻し額の控除所得を区分毎に提供する。
        /// </summary>
        /// <returns></returns>
        public IDictionary<int, int> GetKurimodoshiAmountKubun()
        {
            // The int keys and values in these dictionaries come straight from the service.
            return this.CallService(q => q.GetKurimodoshiAmountKubun());
        }

        /// <summary>
        /// 繰越欠損金額の控除所得を区分毎に提供する。
        /// </summary>
        /// <returns></returns>
        public IDictionary<int, int> GetKuriireAmountKubun()
        {
            return this.CallService(q => q.GetKuriireAmountKubun());
        }

        /// <summary>
        /// 専従者給与を区分毎に提供する。
        /// </summary>
        /// <returns></returns>
        public IDictionary<int, int> GetSenjuuKyuuyo()
        {
            return this.CallService(q => q.GetSenjuuKyuuyo());
        }

        /// <summary>
        /// 第八表－二、２「(18)普通償却しなかった又は認められなかった金額の合計額」の金額を提供する。
        /// </summary>
        /// <param name="isMain"></param>
        /// <returns></returns>
        public double?[] GetFutsuShokyakuAmounts(bool isMain)
        {
            // isMain is captured by the lambda and passed to the service as given; the same holds
            // for the other isMain and id methods.
            return this.CallService(q => q.GetFutsuShokyakuAmounts(isMain));
        }

        /// <summary>
        /// 「兼業の場合の控除前所得金額」の金額を提供する。
        /// </summary>
        /// <param name="isMain"></param>
        /// <returns></returns>
        public double GetKojomaeAmount(bool isMain)
        {
            return this.CallService(q => q.GetKojomaeAmount(isMain));
        }

        /// <summary>
        /// 「兼業の場合の引かれる金額」金額を提供する。
        /// </summary>
        /// <param name="isMain"></param>
        /// <returns></returns>
        public double GetKojoAmount(bool isMain)
        {
            return this.CallService(q => q.GetKojoAmount(isMain));
        }

        /// <summary>
        /// データに変更があるか判定。
        /// </summary>
        /// <returns>true:変更あり/false:変更なし</returns>
        public bool IsDataChanged()
        {
            // Each check method makes a separate service call; nothing is cached here.
            return this.CallService(q => q.IsDataChanged());
        }

        /// <summary>
        /// 開始貸借チェック
        /// </summary>
        /// <returns></returns>
        public bool IsValidBeginBalance()
        {
            // The balance checks each query the service independently, so their results may
            // reflect different moments if data changes between calls.
            return this.CallService(q => q.IsValidBeginBalance());
        }

        /// <summary>
        /// 貸借チェック
        /// </summary>
        /// <returns></returns>
        public bool IsValidBalance()
        {
            return this.CallService(q => q.IsValidBalance());
        }

        /// <summary>
        /// 複合科目残高
        /// </summary>
        /// <returns></returns>
        public bool IsValidFukugoZandaka()
        {
            return this.CallService(q => q.IsValidFukugoZandaka());
        }

        /// <summary>
        /// 科目複合科目未確定科目のチェック
        /// </summary>
        /// <returns></returns>
        public bool IsValidMikakuteiKanjo()
        {
            return this.CallService(q => q.IsValidMikakuteiKanjo());
        }

        /// <summary>
        /// 承認チェック
        /// </summary>
        /// <returns></returns>
        public bool IsValidShonin()
        {
            return this.CallService(q => q.IsValidShonin());
        }

        /// <summary>
        /// 前年度承認チェック
        /// </summary>
        /// <returns></returns>
        public bool IsValidShoninPrevNendo()
        {
            return this.CallService(q => q.IsValidShoninPrevNendo());
        }

        /// <summary>
        /// 残高白色申告チェック
        /// </summary>
        /// <returns></returns>
        public int[] IsValidZandakaShiroiro(bool isMain)
        {
            // Returns the service's int array as is, unlike the other IsValid methods, which
            // return bool.
            return this.CallService(q => q.IsValidZandakaShiroiro(isMain));
        }

        /// <summary>
        /// 複合科目名をアダプタ層経由で提供する
        /// </summary>
        public string 複合科目名
        {
            // Each read of this property makes a new service call, to GetFukugoKamokuName, whose
            // name differs from the property's.
            get
            {
                return this.CallService(q => q.GetFukugoKamokuName());
            }
        }

        /// <summary>
        /// 該当IDの科目名を取得する
        /// </summary>
        /// <param name="id">科目ID</param>
        /// <returns>科目名</returns>
        public string GetKamokuName(int id)
        {
            // id is forwarded unchanged; what an unknown id yields depends on the service.
            return this.CallService(q => q.GetKamokuName(id));
        }

        /// <summary>
        /// 試算表画面で簡略的な仕訳を入力しているかをチェックする
        /// </summary>
        /// <returns>true:簡略的な仕訳あり/false:簡略的な仕訳なし</returns>
        public bool IsValidUsageLimitShiwake()
        {
            // As with the other checks, the bool is the service's answer without further
            // processing.
            return this.CallService(q => q.IsValidUsageLimitShiwake());
        }
    }
}
