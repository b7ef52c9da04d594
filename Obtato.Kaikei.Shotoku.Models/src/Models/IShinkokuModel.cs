using System;
using 所得税申告書のデータ = Obtato.Kaikei.Shotoku.Data.所得税申告書;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 申告モデルインターフェイスを提供する。
    /// </summary>
    public interface IShinkokuModel : IDisposable
    {
        /// <summary>外部データを集計する</summary>
        /// <param name="data">申告書</param>
        void SumUpExternal(ref 所得税申告書のデータ data);
        /// <summary>外部データを集計する</summary>
        /// <param name="data">申告書</param>
        void SumUpExternal(ref 所得税申告書のデータ data, bool isEtax);

        /// <summary>集計する</summary>
        /// <param name="data">申告書</param>
        void SumUp(ref 所得税申告書のデータ data);

        /// <summary>集計元のデータをリロードする。</summary>
        void ReloadCache();
        
        /// <summary>帳票データをロードする</summary>
        /// <param name="data">所得税申告書</param>
        void LoadChohyoData(ref 所得税申告書のデータ data);

        /// <summary>帳票データをロードする</summary>
        /// <param name="data"></param>
        void LoadChohyoData(ref 所得税申告書のデータ data, bool isEtax);

        /// <summary>帳票データを保存する</summary>
        /// <param name="data">所得税申告書</param>
        void SaveChohyoData(所得税申告書のデータ data);

        /// <summary>帳票データを更新する</summary>
        /// <param name="data">所得税申告書</param>
        void UpdateChohyoData(所得税申告書のデータ data);

        /// <summary>R5以降のレコードのデータをクリアする。</summary>
        /// <param name="data">所得税申告書</param>
        void ClearDataOfRecordFromR5(ref 所得税申告書のデータ data);
    }
}
