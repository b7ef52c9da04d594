/*
 * Fills the first page of every land-and-building unit with filler values from the
 * DummyDataGenerator helpers: strings and decimals sized by the argument each call is given. Only
 * these fields are set: address, year, sheet counts, former address, furigana, name, phone,
 * occupation and the tax accountant fields.
 */
using System;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using DataModel = Obtato.Kaikei.Shotoku.Data;
    
    #pragma warning disable 1591

    #region 譲渡所得内訳書 土地・建物(1面) Ver.2.0
    [Serializable()]
    public class 譲渡所得内訳書_土地_建物_1面_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// 譲渡所得内訳書 土地・建物(1面)_申告書B
        /// </summary>
        public void Get申告書B(DataModel.申告書B_V2_0 data)
        {
            // An index-based loop, because the page index decides the 区分5面 flag below.
            for (int 出力ページ = 0; 出力ページ < data.TochiTate.Count; 出力ページ++)
            {
                var page1 = data.TochiTate[出力ページ].TochiTatePage1;

                page1.住所_上段.Value = DummyMaxFullString(30); 
                page1.住所_下段.Value = DummyMaxFullString(30); 
                page1.年分 = DummyMaxDecimal(2); 
                page1.提出枚数 = DummyMaxDecimal(2); 
                page1.提出枚数のうちの = DummyMaxDecimal(2); 
                page1.前住所.Value = DummyMaxFullString(60); 
                page1.フリガナ.Value = DummyMaxString(20); 
                page1.氏名.Value = DummyMaxFullString(20); 
                page1.電話番号_市外局番.Value = DummyMaxString(6); 
                page1.電話番号_市内局番.Value = DummyMaxString(4); 
                page1.電話番号_加入者番号.Value = DummyMaxString(4); 
                page1.職業.Value = DummyMaxFullString(20); 
                page1.税理士_氏名.Value = DummyMaxFullString(20); 
                page1.税理士_市外局番.Value = DummyMaxString(6); 
                page1.税理士_市内局番.Value = DummyMaxString(4);
                page1.税理士_加入者番号.Value = DummyMaxString(4);
                var v20 = page1.AsV20();
                // 区分5面 is set only when AsV20 returns a page, and it is true for index 0 alone;
                // every later unit gets false.
                if (v20 != null)
                {
                    v20.区分5面 = 出力ページ == 0;
                }
            }
        }


    }
    #endregion

    #pragma warning restore 1591
}
