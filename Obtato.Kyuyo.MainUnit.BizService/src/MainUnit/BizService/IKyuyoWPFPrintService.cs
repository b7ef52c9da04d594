using Obtato.Kyuyo.DataContract;
using System.Collections.Generic;

namespace Obtato.Kyuyo.MainUnit.BizService
{
    /// <summary>
    /// 給与印刷サービスインタフェース定義
    /// </summary>
    public interface IKyuyoWPFPrintService
    {
        #region 給与印刷 - 印刷条件データ取得

        /// <summary>
        /// 共通マスターコンテナデータを取得
        /// </summary>
        /// <returns>共通マスターコンテナデータ</returns>
        CommonMasterContainerData GetCommonMasterContainerData();

        /// <summary>
        /// 支給規定データ取得
        /// </summary>
        /// <returns>支給規定データ</returns>
        CommonMasterContainerData.SalaryPaymentRule GetPaymentRuleData();

        /// <summary>
        /// 現在の暗号化キーのIVを取得
        /// </summary>
        /// <returns>暗号化キーのIV</returns>
        byte[] GetIV();

        /// <summary>
        /// マイナンバー一覧データ出力用データを取得
        /// </summary>
        /// <returns>マイナンバー一覧データ出力用コンテナデータ</returns>
        MynumberIchiranContainerData GetMynumberIchiranContainerData(List<long> EmployeeIds);

        /// <summary>
        /// マイナンバー印刷処理のログ生成<br/>
        /// 主に給与ファイル印刷画面から呼び出される
        /// </summary>
        /// <param name="formName">帳票名または印刷実行ボタン名</param>
        void EntryLog_PrintMynumber(string formName);

        /// <summary>
        /// マイナンバー表示処理のログ生成<br/>
        /// 主にマイナンバー設定画面から呼び出される
        /// </summary>
        /// <param name="screenName">画面名</param>
        void EntryLog_ShowMynumber(string screenName);

        /// <summary>
        /// 源泉徴収簿コンテナデータ取得
        /// </summary>
        /// <param name="nYear">年度</param>
        /// <returns>源泉徴収簿コンテナデータ</returns>
        GensenChoshuhyoContainerData GetGensenChoshuhyoContainerData(int nYear);

        #endregion 給与印刷 - 印刷条件データ取得

        /// <summary>
        /// 会社情報データを取得する
        /// </summary>
        /// <returns>会社情報</returns>
        CommonMasterContainerData.DepartmentInfoData GetDepartmentInfoData();

        /// <summary>
        /// 現在の年調年を取得する
        /// </summary>
        /// <returns>年</returns>
        int GetCurrentNenchoYear();
    }
}
