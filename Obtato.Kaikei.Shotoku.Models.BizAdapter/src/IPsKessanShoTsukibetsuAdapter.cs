using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KessanshoRec;
    /// <summary>
    /// 決算書の月別内訳アダプタのインターフェース
    /// </summary>
    public interface IPsKessanShoTsukibetsuAdapter : IDisposable
    {
        /// <summary>
        /// 家事消費等の月別内訳
        /// </summary>
        PsTsukibetsuRecord GetKajiShohi();

        /// <summary>
        /// 雑収入の月別内訳
        /// </summary>
        PsTsukibetsuRecord GetZatsuShyunyu();

        /// <summary>
        /// 家事消費等の月別内訳
        /// </summary>
        void SetKajiShohi(PsTsukibetsuRecord rec);

        /// <summary>
        /// 雑収入の月別内訳
        /// </summary>
        void SetZatsuShyunyu(PsTsukibetsuRecord rec);
    }
}
