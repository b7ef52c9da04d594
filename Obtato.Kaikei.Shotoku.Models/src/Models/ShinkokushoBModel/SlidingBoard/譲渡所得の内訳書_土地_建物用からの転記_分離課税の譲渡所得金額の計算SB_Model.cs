/*
 * Rebuilds the separate transfer-income detail rows from the land-and-building transfer
 * statements. Each statement page yields five candidates: three from page 3 and two from page 4.
 * Each candidate is wrapped in the nested 譲渡所得金額の計算, which picks its detail kind from its
 * long/short category and cited articles. SumUp clears every row, then adds each candidate's
 * amounts into the row for its kind, dropping candidates that have no kind.
 */
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Data;
using System.ServiceModel;
using System.Collections.Concurrent;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    ///<summary>
    ///分離課税の譲渡所得金額の計算[内訳書から転記]
    ///[譲渡所得の内訳書(土地・建物用)が作成でない場合]
    ///[内訳書から転記のチェックボックスがチェックない場合]
    ///</summary>
    public class 譲渡所得の内訳書_土地_建物用からの転記_分離課税の譲渡所得金額の計算SB_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Holds one candidate in a single shape: category and law category as text, two article
        /// slots, the location and three amounts. This lets 明細種別 classify page-3 and page-4 entries
        /// the same way.
        /// </summary>
        class 譲渡所得金額の計算
        {
            /// <summary>
            /// One cited article, held as an article number and a branch number. The parameterless
            /// form leaves both null, which never equals a requested article.
            /// </summary>
            class 特例適用条文
            {
                public decimal? 条名;
                public decimal? 枝番号;

                public 特例適用条文() { }
                public 特例適用条文(decimal? 条名, decimal? 枝番号)
                {
                    this.条名 = 条名;
                    this.枝番号 = 枝番号;
                }
            }
            readonly string 長期短期区分;
            readonly string 所措法;
            readonly 特例適用条文[] 条文;
            public readonly string 所得の生ずる場所;
            public readonly decimal? 収入金額;
            public readonly decimal? 必要経費等;
            public readonly decimal? 特別控除額;

            /// <summary>
            /// Takes the first two articles of the page-3 entry, so src.特例適用条文 must hold at least
            /// two.
            /// </summary>
            public 譲渡所得金額の計算(申告書BTochiTatePage3譲渡所得金額の計算等 src, string 所在地_住居表示)
            {
                this.長期短期区分 = src.譲渡所得金額の計算_長期短期区分.ToString();
                this.所措法 = src.譲渡所得金額の計算_所措法区分.ToString();
                this.条文 = new 特例適用条文[]
                {
                    new 特例適用条文(src.特例適用条文[0].条名, src.特例適用条文[0].枝番号),
                    new 特例適用条文(src.特例適用条文[1].条名, src.特例適用条文[1].枝番号),
                };
                this.所得の生ずる場所 = 所在地_住居表示;
                this.収入金額 = src.譲渡所得金額の計算_収入金額;
                this.必要経費等 = src.譲渡所得金額の計算_必要経費;
                this.特別控除額 = src.譲渡所得金額の計算_特別控除額;
            }

            /// <summary>
            /// Only idx 0 and 1 are handled. Each page-4 entry has one article, so the second slot
            /// stays empty and 特別控除額 is fixed at 0. Any other idx leaves every field at its
            /// default, so 明細種別 is null and the candidate is skipped.
            /// </summary>
            public 譲渡所得金額の計算(申告書BTochiTatePage4 src, int idx, string 所在地_住居表示)
            {
                switch (idx)
                {
                    case 0:
                        {
                            長期短期区分 = src.譲渡所得金額の計算1長短期区分.ToString();
                            所措法 = src.譲渡所得金額の計算1特例適用条文_所措法区分.ToString();
                            条文 = new 特例適用条文[]
                            {
                                new 特例適用条文(src.譲渡所得金額の計算1特例適用条文_条名, src.譲渡所得金額の計算1特例適用条文_枝番号1),
                                new 特例適用条文(),
                            };
                            所得の生ずる場所 = 所在地_住居表示;
                            収入金額 = src.譲渡所得金額の計算1F収入金額;
                            必要経費等 = src.譲渡所得金額の計算1G必要経費;
                            特別控除額 = 0;
                        }
                        break;
                    case 1:
                        {
                            長期短期区分 = src.譲渡所得金額の計算2長短期区分.ToString();
                            // For the second entry, the law category comes from the 措法 enum member
                            // rather than from src.
                            所措法 = 申告書BTochiTatePage4譲渡所得金額の計算2特例適用条文_所措法区分.措法.ToString();
                            条文 = new 特例適用条文[]
                            {
                                new 特例適用条文(src.譲渡所得金額の計算2特例適用条文_条名, src.譲渡所得金額の計算2特例適用条文_枝番号1),
                                new 特例適用条文(),
                            };
                            所得の生ずる場所 = 所在地_住居表示;
                            収入金額 = src.譲渡所得金額の計算2J収入金額;
                            必要経費等 = src.譲渡所得金額の計算2K必要経費;
                            特別控除額 = 0;
                        }
                        break;
                }
            }

            /// <summary>
            /// Classifies by the first character of the category text. '短' gives 短期_軽減分 when
            /// article 32-3 is cited, else 短期_一般分. '長' gives 長期_特定分 for 31-2, 長期_軽課分 for 31-3, else
            /// 長期_一般分. Empty text or any other first character gives null.
            /// </summary>
            public 分離課税の譲渡所得金額の計算_明細種別? 明細種別
            {
                get
                {
                    if (string.IsNullOrEmpty(長期短期区分))
                    {
                        return null;
                    }
                    switch (長期短期区分[0])
                    {
                        case '短':
                            if (IsThis条文('措', 32, 3))
                            {
                                return 分離課税の譲渡所得金額の計算_明細種別.短期_軽減分;
                            }
                            else
                            {
                                return 分離課税の譲渡所得金額の計算_明細種別.短期_一般分;
                            }
                        case '長':
                            // 31-2 is tested first. If one slot cites 31-2 and the other cites
                            // 31-3, the row is classed as 長期_特定分.
                            if (IsThis条文('措', 31, 2))
                            {
                                return 分離課税の譲渡所得金額の計算_明細種別.長期_特定分;
                            }
                            else if (IsThis条文('措', 31, 3))
                            {
                                return 分離課税の譲渡所得金額の計算_明細種別.長期_軽課分;
                            }
                            else
                            {
                                return 分離課税の譲渡所得金額の計算_明細種別.長期_一般分;
                            }
                        default:
                            return null;
                    }
                }
            }

            /// <summary>
            /// Returns true when the law-category text starts with the given character and any
            /// article slot matches both 条名 and 枝番号. For example, with text starting '措' and slots
            /// (31, null) and (31, 3), ('措', 31, 3) matches through the second slot but ('措', 31,
            /// 2) does not match.
            /// </summary>
            private bool IsThis条文(char 所措法, int 条名, int 枝番号)
            {
                if (string.IsNullOrEmpty(this.所措法))
                {
                    return false;
                }
                for (int i = 0; i < 条文.Length; ++i)
                {
                    if (this.所措法[0] == 所措法)
                    {
                        if (条文[i].条名 == 条名)
                        {
                            if (条文[i].枝番号 == 枝番号)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        void SumUp_ByEachPage(in 申告所BTochiTate src, 分離課税の譲渡所得金額の計算 dst)
        {
            // The residence-indication address is preferred. The lot-number address is used only
            // when that one is null or empty.
            var 所在地 = string.IsNullOrEmpty(src.TochiTatePage2.所在地_住居表示.Value)
                    ? src.TochiTatePage2.所在地_所在地番
                    : src.TochiTatePage2.所在地_住居表示.Value;
            var 転記候補 = new 譲渡所得金額の計算[]
                {
                    new 譲渡所得金額の計算(src.TochiTatePage3.譲渡所得金額の計算等[0], 所在地),
                    new 譲渡所得金額の計算(src.TochiTatePage3.譲渡所得金額の計算等[1], 所在地),
                    new 譲渡所得金額の計算(src.TochiTatePage3.譲渡所得金額の計算等[2], 所在地),
                    new 譲渡所得金額の計算(src.TochiTatePage4, 0, 所在地),
                    new 譲渡所得金額の計算(src.TochiTatePage4, 1, 所在地),
                };
            foreach (var v in 転記候補)
            {
                if (v.明細種別.HasValue)
                {
                    var dstItem = dst.明細[(int)v.明細種別.Value];
                    // Rows are emptied before any page is read. The first candidate of a kind
                    // therefore sets the location, and later ones keep it.
                    if (string.IsNullOrEmpty(dstItem.所得の生ずるところ))
                    {
                        dstItem.所得の生ずるところ = v.所得の生ずる場所;
                    }
                    dstItem.収入金額 = Add(dstItem.収入金額, v.収入金額);
                    dstItem.必要経費 = Add(dstItem.必要経費, v.必要経費等);
                    dstItem.特別控除額 = Add(dstItem.特別控除額, v.特別控除額);
                }
            }
        }

        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var dst = ((申告書B)data).申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
            // This is set up before the early return, so the check follows the form selection even
            // when the transfer is off.
            new EditShowCheck(dst, "内訳書から転記", "内訳書から転記_有効チェック")
            {
                ShowCheck = kessanData.帳票選択.譲渡所得の内訳書_土地_建物用,
            };
            if (!kessanData.帳票選択.譲渡所得の内訳書_土地_建物用 || !dst.内訳書から転記)
            {
                return SumupResult.NoError;
            }
            // Clearing first keeps repeated SumUp calls from adding the same pages twice. Rows
            // whose kind gets no candidate end up empty.
            foreach (var item in dst.明細)
            {
                item.所得の生ずるところ = string.Empty;
                item.収入金額 = null;
                item.必要経費 = null;
                item.特別控除額 = null;
            }
            // Reads the first 土地建物用作成枚数 entries of data.TochiTate. With zero pages, every row
            // stays cleared.
            for (int i = 0; i < kessanData.帳票選択.土地建物用作成枚数; ++i)
            {
                申告所BTochiTate src = data.TochiTate[i];
                SumUp_ByEachPage(in src, dst);
            }
            return SumupResult.NoError;
        }
    }
}
