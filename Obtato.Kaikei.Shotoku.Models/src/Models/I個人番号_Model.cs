using System;
using System.Collections.Generic;
using 所得税申告書のデータ = Obtato.Kaikei.Shotoku.Data.所得税申告書;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 個人番号Modelインターフェース。
    /// </summary>
    public interface I個人番号_Model : IDisposable
    {
        /// <summary> 個人番号をロードする。</summary>
        /// <param name="data">確定申告データ。</param>
        /// <param name="isEtax">e-Tax</param>
        void LoadMyNumber(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, bool isEtax);

        /// <summary> 取得拡張点 - 個人番号</summary>
        /// <returns>個人番号</returns>
        string GetMyNumber();
        /// <summary> 設定拡張点 - 個人番号</summary>
        /// <param name="bango">個人番号</param>
        void SetMyNumber(string bango);

        /// <summary> 取得拡張点 - 配偶者 個人番号</summary>
        /// <returns>配偶者 個人番号</returns>
        string GetMyNumberHaigusha();
        /// <summary> 設定拡張点 - 配偶者 個人番号</summary>
        /// <param name="bango">配偶者 個人番号</param>
        void SetMyNumberHaigusha(string bango);

        /// <summary> 取得拡張点 - 扶養 個人番号</summary>
        /// <returns>扶養 個人番号 IEnumerable</returns>
        IEnumerable<string> GetMyNumberFuyoShinzoku();
        /// <summary> 設定拡張点 - 扶養 個人番号</summary>
        /// <param name="bangos">扶養 個人番号</param>
        void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos);

        /// <summary> 取得拡張点 - 専従者 個人番号</summary>
        /// <returns>専従者 個人番号</returns>
        IEnumerable<string> GetMyNumberJigyoSenjusha();
        /// <summary> 設定拡張点 - 専従者 個人番号</summary>
        /// <param name="bangos">専従者 個人番号</param>
        void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos);

        /// <summary> データクリア。</summary>
        void ClearMyNumber();

        /// <summary>
        /// 個人番号が印刷された確定申告書第1表データか(eTAXを除く)
        /// </summary>
        /// <returns>個人番号が印刷された確定申告書第1表データか(eTAXを除く)</returns>
        bool IsPrintedMyNumberPage1(所得税申告書のデータ data, bool printOCR);

        /// <summary>
        /// 個人番号が印刷された確定申告書第2表データか(eTAXを除く)
        /// </summary>
        /// <returns>個人番号が印刷された確定申告書第2表データか(eTAXを除く)</returns>
        bool IsPrintedMyNumberPage2(所得税申告書のデータ data, bool printOCR);

        /// <summary>
        /// 個人番号が印刷された扶養 データか(eTAXを除く)
        /// </summary>
        /// <returns>個人番号が印刷された扶養 データか(eTAXを除く)</returns>
        bool IsPrintedMyNumberFuyouShinzoku(所得税申告書のデータ data, bool printOCR);

        /// <summary>
        /// 個人番号が印刷された事業専従者内訳データか(eTAXを除く)
        /// </summary>
        /// <returns>個人番号が印刷された事業専従者内訳データか(eTAXを除く)</returns>
        bool IsPrintedMyNumberSengyoSenjuUchiwake(所得税申告書のデータ data, bool printOCR);

        /// <summary>
        /// eTAXに個人番号が出力されたデータか
        /// </summary>
        /// <returns>eTAXに個人番号が出力されたデータか</returns>
        bool HasMyNumberOutputToETax(所得税申告書のデータ data);
    }
}
