using System;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書B基本情報などの保持クラス
    /// </summary>
   public class 申告書基本情報 {

       /// <summary>申告書提出年月日</summary>
       public DateTime? 提出年月日 { get; set; }

       /// <summary>事業主所在地(都道府県)</summary>
       public string 事業主所在地_01 { get; set; }
       /// <summary>事業主所在地(市区町及び番地等)</summary>
       public string 事業主所在地_02 { get; set; }

       /// <summary>事業所所在地(都道府県)</summary>
       public string 事業所所在地_01 { get; set; }
       /// <summary>事業所所在地(市区町及び番地等)</summary>
       public string 事業所所在地_02 { get; set; }

       /// <summary>事業主氏名フリガナ</summary>
       public string フリガナ { get; set; }
       /// <summary>事業主氏名</summary>
       public string 氏名 { get; set; }

       /// <summary>
       /// 職業
       /// </summary>
       public string 職業 { get; set; }

       /// <summary>
       /// 屋号
       /// </summary>
       public string 屋号 { get; set; }

       /// <summary>事業主電話番号（市外局番）</summary>
       public string 電話番号_自宅_市外局番 { get; set; }
       /// <summary>事業主電話番号（市内局番）</summary>
       public string 電話番号_自宅_市内局番 { get; set; }
       /// <summary>事業主電話番号（加入者番号）</summary>
       public string 電話番号_自宅_加入者番号 { get; set; }

       /// <summary>事業主電話番号（市外局番）</summary>
       public string 電話番号_事業所_市外局番 { get; set; }
       /// <summary>事業主電話番号（市内局番）</summary>
       public string 電話番号_事業所_市内局番 { get; set; }
       /// <summary>事業主電話番号（加入者番号）</summary>
       public string 電話番号_事業所_加入者番号 { get; set; }

       /// <summary>事業主電話番号（市外局番）</summary>
       public string 電話番号_携帯_市外局番 { get; set; }
       /// <summary>事業主電話番号（市内局番）</summary>
       public string 電話番号_携帯_市内局番 { get; set; }
       /// <summary>事業主電話番号（加入者番号）</summary>
       public string 電話番号_携帯_加入者番号 { get; set; }

       /// <summary>
       /// 事業主番号
       /// </summary>
       public string 事業主番号 { get; set; }

       /// <summary>
       /// 税理士氏名
       /// </summary>
       public string 税理士_氏名 { get; set; }

       /// <summary>税理士氏名_市外局番</summary>
       public string 税理士_電話番号_市外局番 { get; set; }
       /// <summary>税理士氏名_市内局番</summary>
       public string 税理士_電話番号_市内局番 { get; set; }
       /// <summary>税理士氏名_加入者番号</summary>
       public string 税理士_電話番号_加入者番号 { get; set; }

    }
}
