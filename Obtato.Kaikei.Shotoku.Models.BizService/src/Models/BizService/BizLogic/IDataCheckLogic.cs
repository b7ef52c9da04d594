using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 各画面からビジネスロジックを呼び出す際の実行条件を確認するためのインターフェースです。
    /// 例えば、○○が入力されていないと、
    /// ××の処理が実行できないようなケースがこのクラスの処理に該当します。
    /// </summary>
    public interface IDataCheckLogic : IDisposable
    {
        /// <summary>
        /// Major and minor version are set by the caller and read back by the checks; both are
        /// plain ints with no range enforced by this contract.
        /// </summary>
        int KaikeiMajorVersion { get; set; }
        /// <summary>
        /// Kept alongside the major version so that a check can tell the two parts apart.
        /// </summary>
        int KaikeiMinorVersion { get; set; }

        /// <summary>
        /// 繰戻還付額区分を取得します。
        /// </summary>
        IDictionary<int, int> GetKurimodoshiAmountKubun();
        /// <summary>
        /// 繰入額区分を取得します。
        /// </summary>
        IDictionary<int, int> GetKuriireAmountKubun();
        /// <summary>
        /// 事業専従者給与の区分と金額の詰め替えを行います。（内部で、集約していた2桁の区分を、2桁4個に分割している）
        /// </summary>
        /// <returns>事業専従者の給与の区分と金額。</returns>
        IDictionary<int, int> GetSenjuuKyuuyo();
        /// <summary>
        /// 普通償却額が格納された配列を返します。
        /// </summary>
        /// <param name="isMain">正のフラグ。</param>
        /// <returns>普通償却額。</returns>
        System.Nullable<double>[] GetFutsuShokyakuAmounts(bool isMain);
        /// <summary>
        /// 控除前金額（本人＋配偶者＋扶養親族）を取得します。
        /// </summary>
        /// <param name="isMain">正のフラグ。</param>
        /// <returns>控除前金額（本人＋配偶者＋扶養親族）</returns>
        double GetKojomaeAmount(bool isMain);
        /// <summary>
        /// 控除金額を取得します。
        /// </summary>
        /// <param name="isMain">正のフラグ。</param>
        /// <returns>控除金額。</returns>
        double GetKojoAmount(bool isMain);
        /// <summary>
        /// 仕訳や科目残高設定がファイルへの書き込み以降にカレントデータから変更されたかどうかを確認します。
        /// </summary>
        /// <returns>仕訳や科目残高設定が変更されていた場合、true。</returns>
        bool IsDataChanged();
        /// <summary>
        /// 繰越(前期)金額を繰越額(本年)御処理科目へ登録するため、
        /// 事前に前期に登録された月次、月別、科目等の情報が格納されているかをチェックします。
        /// </summary>
        /// <returns>チェックに問題があればfalse、そうでなければtrue。</returns>
        bool IsValidBeginBalance();
        /// <summary>
        /// 不整合があるかどうかのチェックを行います。
        /// 総入金チェック：総入金+現金残+預金残-現金出-預金出-預金移動=0
        /// 現金残チェック：現金残-現金出-現金支払残-現金受=0
        /// 預金残チェック：預金残-預金出-預金支払残-預金受=0
        /// return true:問題なし
        /// return false:問題あり
        /// </summary>
        bool IsValidBalance();
        /// <summary>
        /// 複合科目の残高が不正かどうかを確認します。
        /// </summary>
        /// <returns>true：不正ではない。false：不正なものがあった。</returns>
        bool IsValidFukugoZandaka();
        /// <summary>
        /// 未確定の勘定があるかどうかを確認します。
        /// </summary>
        bool IsValidMikakuteiKanjo();
        /// <summary>
        /// 雑損控除や医療費よう等、根拠の入力が必要な金額について
        /// 1項目でも、根拠が入力(記載)されていなければ、エラーを返却します。
        /// </summary>
        /// <returns>false:未入力あり true:問題なし</returns>
        bool IsValidShonin();
        /// <summary>
        /// 雑損控除や医療費よう等、根拠の入力が必要な金額について
        /// 1項目でも、根拠が入力(記載)されていなければ、エラーを返却します。
        /// </summary>
        /// <returns>false:未入力有り true:問題なし</returns>
        bool IsValidShoninPrevNendo();
        /// <summary>
        /// 白色/青色申告特別控除の前払いがプラスかを確認します。
        /// </summary>
        /// <param name="isMain">正のフラグ。</param>
        /// <returns>チェック結果。</returns>
        int[] IsValidZandakaShiroiro(bool isMain);
        /// <summary>
        /// 複合科目名を取得します。
        /// </summary>
        /// <returns>複合科目名。</returns>
        string GetFukugoKamokuName();
        /// <summary>
        /// 科目名を取得します。
        /// </summary>
        /// <param name="id">科目のID。</param>
        /// <returns>科目名。</returns>
        string GetKamokuName(int id);
        /// <summary>
        /// 仕訳の利用上限をチェックします。
        /// </summary>
        /// <returns>チェック結果。</returns>
        bool IsValidUsageLimitShiwake();
    }
}
