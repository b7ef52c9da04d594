using System;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using Data;
    using static Models.BizAdapter.CommonDef;

    /// <summary>
    /// 決算書ロジッククラス
    /// </summary>
    public interface IKessanshoLogic
        : IDisposable
    {
        /// <summary>
        /// カレントの所得税申告書(所内会計)を合計する。
        /// </summary>
        Data.所得税申告書 SumUpInternalKaikei(Data.所得税申告書 data);

        /// <summary>
        /// 特別控除を適用するかの判定を行い、適用するなら各選択アイテム科目のみ特別控除フラグ設定、適用しないなら各選択アイテム科目を未選択状態にする。
        /// </summary>
        void SetTokubetsuKanjoFlg();

        /// <summary>
        /// 特別控除前の所得金額を返す
        /// </summary>
        decimal? GetAoiroTokubetuKojoMaeAmount();

        /// <summary>
        /// 帳簿を開いている際に所得税確定申告書を作成して合計表を印刷する際に使用する専用の処理である。
        /// 集計結果を米印表に反映する。
        /// </summary>
        void SetCurrentFudosanAmount();

        /// <summary>
        /// 帳簿を開いている際に所得税確定申告書を作成して合計表を印刷する際に使用する専用の処理である。
        /// 米印表の所得金額調整勘定の金額を合計表に反映する。
        /// </summary>
        void SetKojoAmount();

        /// <summary>
        /// 所得税申告書をヘッダブロックのデータを読み込む。
        /// </summary>
        Data.所得税申告書 LoadChohyoHeadder(Data.所得税申告書 data);

        /// <summary>
        /// 所得税申告書の帳票を読み込む。
        /// </summary>
        /// <param name="data">参照渡しするクラスの1つのインスタンスである 所得税申告書クラス</param>
        /// <param name="page">ページ番号</param>
        /// <returns>所得税申告書</returns>
        Data.所得税申告書 LoadPage1(Data.所得税申告書 data, int page);

        /// <summary>
        /// 所得税申告書の帳票を読み込む。
        /// </summary>
        /// <param name="data">参照渡しするクラスの1つのインスタンスである 所得税申告書クラス</param>
        /// <param name="page">ページ番号</param>
        /// <returns>所得税申告書</returns>
        Data.所得税申告書 LoadPage2(Data.所得税申告書 data, int page, bool isETax);

        /// <summary>
        /// 所得税申告書の帳票を読み込む。
        /// </summary>
        /// <param name="data">参照渡しするクラスの1つのインスタンスである 所得税申告書クラス</param>
        /// <param name="page">ページ番号</param>
        /// <returns>所得税申告書</returns>
        Data.所得税申告書 LoadPage3(Data.所得税申告書 data, int page, bool isETax);

        /// <summary>
        /// 所得税申告書の帳票を読み込む。
        /// </summary>
        /// <param name="data">参照渡しするクラスの1つのインスタンスである 所得税申告書クラス</param>
        /// <returns>所得税申告書</returns>
        Data.所得税申告書 LoadPage4(Data.所得税申告書 data);

        /// <summary>
        /// 所得税申告書の帳票をDBに保存する。
        /// </summary>
        /// <param name="data">所得税申告書のデータ</param>
        void SaveChohyoData(Data.所得税申告書 data);

        /// <summary>
        /// 所得税申告書の帳票をDBに上書き保存する。
        /// </summary>
        /// <param name="data">所得税申告書のデータ</param>
        void UpdateChohyoData(Data.所得税申告書 data);

        /// <summary>
        /// キャッシュをリロードする。
        /// </summary>
        void ReloadSeparatelyCache();

        /// <summary>
        /// 不動産所得、不動産所得的修正の情報を登録する
        /// </summary>
        void SetupFudosanShotokuMapping(bool isETax, int countPerPage);

        /// <summary>
        /// 青色申告決算書第5項固定資産等の名称を登録する
        /// </summary>
        void SetupKoteiShisanMapping(int countPerPage);

        /// <summary>
        /// 集計を実行する。
        /// </summary>
        void SumUp();
    }                
}
