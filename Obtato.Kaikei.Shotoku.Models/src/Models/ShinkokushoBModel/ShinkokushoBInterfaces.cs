using System;
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書Bの集計の一段
    /// </summary>
    public interface IShinkokushoBSumUpModel
    {
        ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData);
    }

    /// <summary>
    /// 申告書Bのモデル
    /// </summary>
    public interface IShinkokuBModel : IShinkokuModel
    {
        void ResetExternalData();
    }

    /// <summary>
    /// 申告書Bデータの読み書き
    /// </summary>
    public interface I申告書Bデータベース_Model : IDisposable
    {
        bool 申告書Bデータの保存(申告書B data);

        bool 申告書Bデータの読み込み(ref 所得税申告書 data);

        void 申告書B印刷オプションの読み込み(ref 所得税申告書 data);

        bool 申告書B印刷オプションの保存(申告書B data, MinusSignType minusType);
    }

    /// <summary>
    /// 申告書Bのデータチェック
    /// </summary>
    public interface I申告書B_データチェック_Model : IDisposable
    {
        void CheckForSumUp(ref 所得税申告書 data, 外部データ_Model_Base otherData);

        void CheckForSumUpExternal(ref 所得税申告書 data, 外部データ_Model_Base otherData);
    }

    /// <summary>
    /// 第三表の通算の一項目
    /// </summary>
    public interface IPage3TuusanCommon
    {
        decimal? 対応分 { get; }

        decimal? C { get; }

        void Calculate(decimal? amount);

        void Calculate(IPage3TuusanCommon prev, decimal? amount);
    }

    public interface IShinkokushoBProxy : IShinkokushoBService, IProxyBase
    {
    }

    /// <summary>
    /// 集計モデルの登録順
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModelEntryAttribute : Attribute
    {
        public int EntryOrder { get; set; }
    }

    /// <summary>
    /// 第一表の収入金額等の区分(電子帳簿保存法の承認)の判定結果
    /// </summary>
    public enum 第一表収入金等区分判定Result
    {
        金額がすべて空欄,
        金額があり区分は1以外もあり,
        金額があり区分はすべて1,
    }

    /// <summary>
    /// 繰越損失の年分: 本年分で差し引く繰越損失額.繰越年分 の位置(3年前から前年)
    /// </summary>
    public enum KurikoshiNenbun
    {
        年前3 = 0,
        年前2 = 1,
        年前1 = 2,
    }

    /// <summary>
    /// 繰越損失の種類: 本年分で差し引く繰越損失額.繰越年分[].繰越損失種類 の位置
    /// </summary>
    public enum SonshitsuId
    {
        青山林以外 = 0,
        青山林 = 1,
        白変動 = 2,
        白山林以外 = 3,
        白山林 = 4,
        居住用財産 = 5,
        特定投資株式 = 6,
        上場株式等 = 7,
        上場株式等外書き = 8,
        先物取引 = 9,
        雑 = 10,
    }

    /// <summary>
    /// 繰越損失を差し引く所得の分類
    /// </summary>
    public enum ShotokuId
    {
        総合課税,
        山林,
        退職,
        分離短期一般,
        分離短期軽減,
        分離長期一般,
        分離長期特定,
        分離長期軽課,
        上場株式配当,
        一般株式譲渡,
        上場株式譲渡,
        先物取引,
        上場株式譲渡外書き,
        分離課税配当外書き,
    }
}
