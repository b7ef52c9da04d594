using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
    /// <summary>
    /// データチェック処理アダプタのインタフェース
    /// </summary>
    public interface IKaikeiDataCheckAdapterWrapper : IDisposable
    {
        /// <summary>繰戻し額の控除所得を区分毎に提供する。</summary>
        IDictionary<int, int> GetKurimodoshiAmountKubun();

        /// <summary>繰越欠損金額の控除所得を区分毎に提供する。</summary>
        IDictionary<int, int> GetKuriireAmountKubun();

        /// <summary>専従者給与を区分毎に提供する。</summary>
        IDictionary<int, int> GetSenjuuKyuuyo();

        /// <summary>普通償却しなかった又は認められなかった金額を提供する。</summary>
        double?[] GetFutsuShokyakuAmounts(bool isMain);

        /// <summary>「兼業の場合の控除前所得金額」の金額を提供する。</summary>
        double GetKojomaeAmount(bool isMain);

        /// <summary>「兼業の場合の引かれる金額」金額を提供する。</summary>
        double GetKojoAmount(bool isMain);

        /// <summary>データに変更があるか判定。</summary>
        bool IsDataChanged();

        /// <summary>開始貸借チェック</summary>
        bool IsValidBeginBalance();

        /// <summary>貸借チェック</summary>
        bool IsValidBalance();

        /// <summary>複合科目残高</summary>
        bool IsValidFukugoZandaka();

        /// <summary>科目複合科目未確定科目のチェック</summary>
        bool IsValidMikakuteiKanjo();

        /// <summary>承認チェック</summary>
        bool IsValidShonin();

        /// <summary>前年度承認チェック</summary>
        bool IsValidShoninPrevNendo();

        /// <summary>残高白色申告チェック</summary>
        int[] IsValidZandakaShiroiro(bool isMain);

        /// <summary>複合科目名</summary>
        string 複合科目名 { get; }

        /// <summary>該当IDの科目名を取得する</summary>
        string GetKamokuName(int id);

        /// <summary>簡略的な仕訳を入力しているかをチェックする</summary>
        bool IsValidUsageLimitShiwake();
    }
}
