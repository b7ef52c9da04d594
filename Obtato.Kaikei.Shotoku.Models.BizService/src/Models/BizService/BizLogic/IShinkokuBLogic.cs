using System;
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// Loads and saves form data and settings. The version properties must be set before they are
    /// read.
    /// </summary>
    public interface IShinkokuBLogic : IDisposable
    {
        /// <summary>
        /// Set by the caller and read back by this logic.
        /// </summary>
        int KaikeiMajorVersion { get; set; }
        /// <summary>
        /// Paired with the major version above.
        /// </summary>
        int KaikeiMinorVersion { get; set; }

        /// <summary>
        /// 申告書B帳票を読み込む。
        /// 帳票オブジェクトに保存された帳票を読み込み、帳票系テーブルの額を上書きして返す。
        /// 受け取った帳票は所得税クラスデータ設定クラスの中でデシリアライズされる。
        /// 受け取った帳票と、帳票に対応する金額を合わせたデータを返す。
        /// </summary>
        /// <param name="data">対象となる帳票データ。戻り値にも使われる。（データは、LoadChohyoDataでデシリアライズされる。）</param>
        /// <param name="result">帳票系金額の取得処理の成否状態。</param>
        /// <returns>申告書B帳票系データクラス</returns>
        所得税申告書 LoadShinkokuBData(所得税申告書 data, out bool result);

        /// <summary>
        /// 所得税申告書クラスの申告書Bを保存する。
        /// </summary>
        /// <param name="data">申告書B帳票</param>
        /// <remarks>クラスの参照の都合から、分けています。</remarks>
        /// <returns>処理成否 true:成功</returns>
        bool SaveShinkokuBData(申告書B data);

        /// <summary>
        /// 所得税申告書クラスの申告書Bを取得する。
        /// </summary>
        /// <param name="data">申告書B帳票</param>
        /// <remarks>クラスの参照の都合から、分けています。</remarks>
        /// <returns>申告書B 帳票</returns>
        申告書B LoadPrintOption(申告書B data);

        /// <summary>
        /// 所得税申告書クラスの申告書Bを保存する。
        /// </summary>
        /// <param name="data">申告書B帳票</param>
        /// <remarks>クラスの参照の都合から、分けています。</remarks>
        /// <returns>処理成否 true:成功</returns>
        bool SavePrintOption(申告書B data, Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType minusType);

        /// <summary>
        /// 表示設定を取得する。
        /// </summary>
        /// <returns>表示設定クラス</returns>
        Data.申告設定.表示設定 LoadDisplaySetting();

        /// <summary>
        /// 表示設定を設定する。
        /// </summary>
        /// <param name="data">参照渡しする表示設定クラス</param>
        bool SaveDisplaySetting(Data.申告設定.表示設定 data);

        /// <summary>
        /// 帳票選択を取得する。
        /// </summary>
        /// <returns>帳票選択クラス</returns>
        Data.申告設定.帳票選択 LoadChohyoSetting();

        /// <summary>
        /// 帳票選択を設定する。
        /// </summary>
        /// <param name="data">帳票選択クラス</param>
        bool SaveChohyoSetting(Data.申告設定.帳票選択 data);

        /// <summary>
        /// 操作ナビ設定を取得する。
        /// </summary>
        /// <returns>操作ナビ設定</returns>
        Data.操作ナビ LoadNavi();

        /// <summary>
        /// 操作ナビ設定を設定する。
        /// </summary>
        /// <param name="data">操作ナビ設定</param>
        void SaveNavi(Data.操作ナビ data);	

        /// <summary>
        /// 所得明細表のバージョンを設定する。
        /// </summary>
        int Version { set; }

        /// <summary>
        /// Read-only flag showing whether data for a past year exists.
        /// </summary>
        bool IsExistPastYearData { get; }
	}	
}
