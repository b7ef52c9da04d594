/*
 * Copies the fourth-table loss-offset results held in Shinkoku4Page1, together with transfer and
 * occasional-income figures from the sliding board, into 損益の通算の計算書. It then writes the offset
 * results back to the sliding board and onto Page1's income and revenue fields. SumUp runs the
 * steps in a fixed order on one 申告書B_V2_0, and each step reads what earlier steps stored in the
 * statement. Later steps overwrite some earlier values, and the clearing step must come before the
 * write-backs so that its nulls reach the sliding board and Page1. The 帳票選択 from the external data
 * controls the clearing, the suppression of the Page1 fields and the difference flags.
 */
using System.Collections.Generic;

using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 損益の通算・外部分に対して第４表分の実装
    /// </summary>
    public class 損益の通算結果の取得_第四表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Always returns NoError, because no step reports failure. kessanData.帳票選択 is read by the
        /// clearing step, both Page1 transfers and the flag step.
        /// </summary>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            ヘッダ情報の転記( data );
            スライディングボードの値の転記( data );
            譲渡_一時所得の損益の通算結果の転記( data );
            損益の通算結果の転記_A_通算前( data );
            損益の通算結果の転記_B_一次通算後( data );
            損益の通算結果の転記_C_二次通算後( data );
            損益の通算結果の転記_D_三次通算後( data );
            損益の通算結果の転記_E_所得金額( data );
            // Must stay before スライディングボードへの転記 and the Page1 transfers, so that the cleared fields
            // reach the separate, forest and retirement sections as null.
            未使用の場合の分離_山林_退職項目のクリア( data, IsAdditionalChohyoAvailable( kessanData.帳票選択 ) );
            スライディングボードへの転記( data );
            第一表の収入金額等への転記_通算前( data, kessanData.帳票選択.第四表 );
            第一表の収入金額等への転記_通算後( data, kessanData.帳票選択.第四表 );
            第一表_所得金額への転記( data );
            通算前後の差額フラグをセット( data, kessanData.帳票選択 );

            return SumupResult.NoError;
        }

        /// <summary>
        /// Copies the year and the name from Page1 into the statement header.
        /// </summary>
        private static void ヘッダ情報の転記( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var shinkokushoBPage1 = data.Page1;

            soneki.年分 = data.年分;
            soneki.氏名.Value = shinkokushoBPage1.氏名.Value;
        }

        private static void スライディングボードの値の転記( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var sb = data.申告書B_スライディングボード;
            var summary = soneki.譲渡等.差引金額;
            var sogo = sb.譲渡所得;
            var ichiJi = sb.一時所得;

            summary.短期_総合 = sogo.短期.差引金額_通算前;
            summary.長期_総合 = sogo.長期.差引金額_通算前;

            // The 一時 value of 譲渡等通算後 set here is replaced by B_一時_E損失額又は所得金額上段 in the next step.
            // Only 通算後 and 特別控除額 keep the sliding-board value.
            soneki.譲渡等.譲渡等通算後.一時 = ichiJi.差引金額;
            soneki.譲渡等.通算後.一時 = ichiJi.差引金額;
            soneki.譲渡等.特別控除額.一時 = ichiJi.特別控除額;

            var bunri = sb.分離課税の譲渡所得金額の計算;
            var shinkoku4Page1 = data.Shinkoku4Page1;

            soneki.譲渡等.差引金額.長期_分離 = shinkoku4Page1.Temporary_29eDash;

            soneki.損益通算.第1次.山林 = shinkoku4Page1.C_山林_B第1次;
            soneki.損益通算.第2次.退職 = shinkoku4Page1.D_退職_C第2次;
        }

        /// <summary>
        /// 譲渡等・一時の各区分の損益の通算結果
        /// </summary>
        /// <param name="data"></param>
        private static void 譲渡_一時所得の損益の通算結果の転記( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var shinkoku4Page1 = data.Shinkoku4Page1;
            var bunri = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;

            // 通算対象分に計算書の通算後を転記する
            soneki.譲渡等.通算後.短期_総合 = shinkoku4Page1.B_譲渡_短期_総合_C差引金額上段;
            // Reads the sliding-board figures that 分離課税の譲渡所得金額の計算結果の転記 later writes back to the
            // same fields. Unless they are cleared, they return to the board unchanged.
            soneki.譲渡等.通算後.長期_分離 = bunri.長期譲渡所得の特定損失額_区分通算後;
            soneki.譲渡等.通算後.長期_総合 = shinkoku4Page1.B_譲渡_長期_総合_C差引金額上段;
            soneki.譲渡等.特別控除額.短期_総合 = shinkoku4Page1.B_譲渡_短期_総合_D特別控除額;
            soneki.譲渡等.特別控除額.長期_総合 = shinkoku4Page1.B_譲渡_長期_総合_D特別控除額;
            soneki.譲渡等.譲渡等通算後.短期_総合 = shinkoku4Page1.B_譲渡_短期_総合_E損失額又は所得金額上段;
            soneki.譲渡等.譲渡等通算後.長期_分離 = bunri.長期譲渡所得の特定損失額_グループ内通算後;
            soneki.譲渡等.譲渡等通算後.長期_総合 = shinkoku4Page1.B_譲渡_長期_総合_E損失額又は所得金額上段;
            soneki.譲渡等.譲渡等通算後.一時 = shinkoku4Page1.B_一時_E損失額又は所得金額上段;
        }

        /// <summary>
        /// 損益の通算前
        /// </summary>
        /// <param name="data"></param>
        private static void 損益の通算結果の転記_A_通算前( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var shinkoku4Page1 = data.Shinkoku4Page1;

            soneki.損益通算.通算前.経常所得 = shinkoku4Page1.A_経常所得_A通算前;
            soneki.損益通算.通算前.短期_総合 = shinkoku4Page1.B_譲渡_短期_総合_A通算前;
            soneki.損益通算.通算前.長期_分離 = shinkoku4Page1.B_譲渡_長期_分離_A通算前;
            soneki.損益通算.通算前.長期_総合 = shinkoku4Page1.B_譲渡_長期_総合_A通算前;
            soneki.損益通算.通算前.一時 = shinkoku4Page1.B_一時_A通算前;
        }

        /// <summary>
        /// 損益の通算結果の転記・第一次通算後
        /// </summary>
        /// <param name="data"></param>
        private static void 損益の通算結果の転記_B_一次通算後( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var shinkoku4Page1 = data.Shinkoku4Page1;

            soneki.損益通算.第1次.経常所得 = shinkoku4Page1.A_経常所得_B第1次;
            soneki.損益通算.第1次.短期_総合 = shinkoku4Page1.B_譲渡_短期_総合_B第1次;
            soneki.損益通算.第1次.長期_分離 = shinkoku4Page1.B_譲渡_長期_分離_B第1次;
            soneki.損益通算.第1次.長期_総合 = shinkoku4Page1.B_譲渡_長期_総合_B第1次;
            soneki.損益通算.第1次.一時 = shinkoku4Page1.B_一時_B第1次;

        }

        /// <summary>
        /// 損益の通算結果の転記・第二次通算後
        /// </summary>
        /// <param name="data"></param>
        private static void 損益の通算結果の転記_C_二次通算後( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var shinkoku4Page1 = data.Shinkoku4Page1;

            soneki.損益通算.第2次.経常所得 = shinkoku4Page1.A_経常所得_C第2次;
            soneki.損益通算.第2次.短期_総合 = shinkoku4Page1.B_譲渡_短期_総合_C第2次;
            soneki.損益通算.第2次.長期_分離 = shinkoku4Page1.B_譲渡_長期_分離_C第2次;
            soneki.損益通算.第2次.長期_総合 = shinkoku4Page1.B_譲渡_長期_総合_C第2次;
            soneki.損益通算.第2次.一時 = shinkoku4Page1.B_一時_C第2次;
            soneki.損益通算.第2次.山林 = shinkoku4Page1.C_山林_C第2次;

        }

        /// <summary>
        /// 損益の通算結果の転記・第三次通算後
        /// </summary>
        /// <param name="data"></param>
        private static void 損益の通算結果の転記_D_三次通算後( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var shinkoku4Page1 = data.Shinkoku4Page1;

            soneki.損益通算.第3次.経常所得 = shinkoku4Page1.A_経常所得_D第3次;
            soneki.損益通算.第3次.短期_総合 = shinkoku4Page1.B_譲渡_短期_総合_D第3次;
            soneki.損益通算.第3次.長期_分離 = shinkoku4Page1.B_譲渡_長期_分離_D第3次;
            soneki.損益通算.第3次.長期_総合 = shinkoku4Page1.B_譲渡_長期_総合_D第3次;
            soneki.損益通算.第3次.一時 = shinkoku4Page1.B_一時_D第3次;
            soneki.損益通算.第3次.山林 = shinkoku4Page1.C_山林_D第3次;
            soneki.損益通算.第3次.退職 = shinkoku4Page1.D_退職_D第3次;

        }

        private static void 損益の通算結果の転記_E_所得金額( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var shinkoku4Page1 = data.Shinkoku4Page1;

            soneki.損益通算.所得金額.経常所得 = shinkoku4Page1.A_経常所得_E損失額又は所得金額;
            soneki.損益通算.所得金額.短期_総合 = shinkoku4Page1.B_譲渡_短期_総合_E損失額又は所得金額;
            soneki.損益通算.所得金額.長期_分離 = shinkoku4Page1.B_譲渡_長期_分離_E損失額又は所得金額;
            // 計算処理_01 receives the combined transfer-and-occasional figure, which 第一表_所得金額への転記
            // later adds to the short-term amount.
            soneki.損益通算.所得金額.計算処理_01 = shinkoku4Page1.B_譲渡一時_E損失額又は所得金額;
            soneki.損益通算.所得金額.山林 = shinkoku4Page1.タC_山林_E損失額又は所得金額;
            soneki.損益通算.所得金額.退職 = shinkoku4Page1.D_退職_E損失額又は所得金額_93;
            soneki.損益通算.所得金額.合計額 = shinkoku4Page1.損失額又は所得金額の合計額;
        }

        /// <summary>
        /// 山林、退職を計算書に転記しない場合（未使用のとき）はデータをクリア
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isAddChohyo"></param>
        private static void 未使用の場合の分離_山林_退職項目のクリア( 申告書B_V2_0 data, bool isAddChohyo )
        {
            var soneki = data.損益の通算の計算書;

            // When the additional forms are available, every separate, forest and retirement value
            // copied above is kept.
            if ( isAddChohyo == true )
            {
                return;
            }

            // The cleared fields are the ones filled above from 長期_分離, 山林 and 退職 sources, plus
            // 差引金額.長期_分離 from Temporary_29eDash.
            soneki.譲渡等.差引金額.長期_分離 = null;
            soneki.譲渡等.通算後.長期_分離 = null;
            soneki.譲渡等.譲渡等通算後.長期_分離 = null;
            soneki.損益通算.通算前.長期_分離 = null;
            soneki.損益通算.第1次.長期_分離 = null;
            soneki.損益通算.第1次.山林 = null;
            soneki.損益通算.第2次.長期_分離 = null;
            soneki.損益通算.第2次.山林 = null;
            soneki.損益通算.第2次.退職 = null;
            soneki.損益通算.第3次.長期_分離 = null;
            soneki.損益通算.第3次.山林 = null;
            soneki.損益通算.第3次.退職 = null;
            soneki.損益通算.所得金額.長期_分離 = null;
            soneki.損益通算.所得金額.山林 = null;
            soneki.損益通算.所得金額.退職 = null;

        }


        /// <summary>
        /// 通算後の所得金額をスライディングボードへストアする
        /// </summary>
        /// <param name="data"></param>
        private static void スライディングボードへの転記( 申告書B_V2_0 data )
        {
            var soneki = data.損益の通算の計算書;
            var sb = data.申告書B_スライディングボード;
            var sogo = sb.譲渡所得;
            var ichiJi = sb.一時所得;
            var bunri = sb.分離課税の譲渡所得金額の計算;
            var sanrin = sb.山林所得金額の計算;
            var taisyoku = sb.退職所得金額の計算;

            // 総合課税の譲渡所得金額
            var sum = Add( soneki.損益通算.通算前.短期_総合, soneki.損益通算.通算前.長期_総合 );

            総合課税の譲渡所得金額の計算_短期( soneki, sogo, sum );
            総合課税の譲渡所得金額の計算_長期( soneki, sogo, sum );
            // 一時所得の所得金額
            ichiJi.所得金額_通算後 = soneki.損益通算.第3次.一時;
            分離課税の譲渡所得金額の計算結果の転記( soneki, bunri );
            sanrin.所得金額_通算後 = soneki.損益通算.所得金額.山林;
            taisyoku.所得金額_通算後 = soneki.損益通算.所得金額.退職;
        }

        private static void 総合課税の譲渡所得金額の計算_短期( 損益の通算の計算書 soneki, 申告書B_ダイアログ譲渡所得 sogo, decimal? sum )
        {
            sogo.短期.差引金額_通算後 = soneki.譲渡等.通算後.短期_総合;
            sogo.短期.特別控除額 = soneki.譲渡等.特別控除額.短期_総合;
            // The pre-offset income is the post-offset difference less the special deduction,
            // combined through Sub.
            sogo.短期.所得金額_通算前 = Sub( soneki.譲渡等.通算後.短期_総合, soneki.譲渡等.特別控除額.短期_総合 );
            sogo.短期.所得金額_通算後 = DispatchValue( sum, soneki.損益通算.通算前.短期_総合, soneki.損益通算.第3次.短期_総合 );
        }

        private static void 総合課税の譲渡所得金額の計算_長期( 損益の通算の計算書 soneki, 申告書B_ダイアログ譲渡所得 sogo, decimal? sum )
        {
            sogo.長期.差引金額_通算後 = soneki.譲渡等.通算後.長期_総合;
            sogo.長期.特別控除額 = soneki.譲渡等.特別控除額.長期_総合;
            sogo.長期.所得金額_通算前 = Sub( soneki.譲渡等.通算後.長期_総合, soneki.譲渡等.特別控除額.長期_総合 );
            sogo.長期.所得金額_通算後 = DispatchValue( sum, soneki.損益通算.通算前.長期_総合, soneki.損益通算.第3次.長期_総合 );
        }

        private static void 分離課税の譲渡所得金額の計算結果の転記( 損益の通算の計算書 soneki, 分離課税の譲渡所得金額の計算 bunri )
        {
            bunri.長期譲渡所得の特定損失額_区分通算後 = soneki.譲渡等.通算後.長期_分離;
            bunri.長期譲渡所得の特定損失額_グループ内通算後 = soneki.譲渡等.譲渡等通算後.長期_分離;
        }

        /// <summary>
        /// Picks the pre-offset amount only when sum is below zero. For example, sum = -200 returns
        /// beforTusan, while sum = 0 returns tusan. A null sum makes the lifted comparison false,
        /// so it also returns tusan.
        /// </summary>
        private static decimal? DispatchValue( decimal? sum, decimal? beforTusan, decimal? tusan )
        {
            if ( sum < 0 )
            {
                // 合計額が赤字の時は「通算前の額」
                return beforTusan;
            }
            // 合計額が0以上の時は「通算後の額」
            return tusan;
        }

        private static void 第一表の収入金額等への転記_通算前( 申告書B_V2_0 data, bool is四表 )
        {
            var soneki = data.損益の通算の計算書;
            var shinkokushoBPage1 = data.Page1;

            var sum = Add( soneki.損益通算.通算前.短期_総合, soneki.損益通算.通算前.長期_総合 );
            var sogoShotokuShortBeforTuSan = data.申告書B_ダイアログ.譲渡所得.短期.所得金額_通算前;
            var sogoShotokuLongBeforTuSan = data.申告書B_ダイアログ.譲渡所得.長期.所得金額_通算前;
            var ichijiShotokuAfterTusan = data.申告書B_ダイアログ.一時所得.所得金額_通算前;

            //sbAfterTusan
            var sogoShotokuShortAfterTuSan = DispatchValue( sum, soneki.損益通算.通算前.短期_総合, soneki.損益通算.所得金額.短期_総合 );
            // The short-term after value above comes from 所得金額, and the long-term one comes from
            // 第3次. These are the same sources used in 第一表の収入金額等への転記_通算後.
            var sogoShotokuLongAfterTuSan = DispatchValue( sum, soneki.損益通算.通算前.長期_総合, soneki.損益通算.第3次.長期_総合 );
            var ichijiShotokuBeforTuSan = soneki.損益通算.第3次.一時;
            // 総合譲渡・短期
            shinkokushoBPage1.収入金額等.総合譲渡_短期_ケ_通算前 = Get第一表への通算前転記額( sogoShotokuShortBeforTuSan, sogoShotokuShortAfterTuSan, is四表 );
            shinkokushoBPage1.収入金額等.総合譲渡_長期_コ_通算前 = Get第一表への通算前転記額( sogoShotokuLongBeforTuSan, sogoShotokuLongAfterTuSan, is四表 );
            // For 一時, the dialog's 所得金額_通算前 is passed as the before amount, and 第3次.一時 is passed
            // as the after amount.
            shinkokushoBPage1.収入金額等.一時_サ_通算前 = Get第一表への通算前転記額( ichijiShotokuAfterTusan, ichijiShotokuBeforTuSan, is四表 );
        }

        /// <summary>
        /// Returns a value only when the fourth table is not selected and the two amounts differ.
        /// </summary>
        private static decimal? Get第一表への通算前転記額( decimal? 通算前, decimal? 通算後, bool is四表 )
        {
            if ( is四表 == true )
            {
                return null;
            }

            // Lifted equality treats two nulls as equal, giving null. If only 通算後 is null, 通算前 is
            // returned, so 500 against null gives 500, 500 against 300 gives 500, and 500 against
            // 500 gives null.
            if ( 通算前 == 通算後 )
            {
                return null;
            }

            return 通算前;
        }

        private static void 第一表の収入金額等への転記_通算後( 申告書B_V2_0 data, bool is四表 )
        {
            var soneki = data.損益の通算の計算書;
            var shinkokushoBPage1 = data.Page1;
            var sum = Add( soneki.損益通算.通算前.短期_総合, soneki.損益通算.通算前.長期_総合 );

            var sbAfterTusanShort = DispatchValue( sum, soneki.損益通算.通算前.短期_総合, soneki.損益通算.所得金額.短期_総合 );
            var sbAfterTusanLong = DispatchValue( sum, soneki.損益通算.通算前.長期_総合, soneki.損益通算.第3次.長期_総合 );
            var sbAfterTusanIchiji = soneki.損益通算.第3次.一時;
            var sogo = data.申告書B_ダイアログ.譲渡所得;
            var ichiji = data.申告書B_ダイアログ.一時所得;

            // 総合譲渡・短期
            shinkokushoBPage1.収入金額等.総合譲渡_短期_ケ = Get第一表への通算後転記額( sbAfterTusanShort, sogo.短期.収入金額, sogo.短期.取得費等, is四表 );
            shinkokushoBPage1.収入金額等.総合譲渡_長期_コ = Get第一表への通算後転記額( sbAfterTusanLong, sogo.長期.収入金額, sogo.長期.取得費等, is四表 );
            shinkokushoBPage1.収入金額等.一時_サ = Get第一表への通算後転記額( sbAfterTusanIchiji, ichiji.収入金額, ichiji.必要経費, is四表 );
        }

        /// <summary>
        /// Returns the offset amount only when the fourth table is off and at least one of income
        /// or expense is present.
        /// </summary>
        private static decimal? Get第一表への通算後転記額( decimal? 転記額, decimal? 収入金額, decimal? 経費または取得費等, bool is四表 )
        {
            if ( is四表 == true )
            {
                return null;
            }
            
            // A zero income is not null, so it still lets 転記額 through. Only when both are null is
            // the line left empty.
            if ( 収入金額 == null && 経費または取得費等 == null )
            {
                return null;
            }
            return 転記額;
        }

        private static void 第一表_所得金額への転記( 申告書B_V2_0 data )
        {
            var shinkokushoBPage1 = data.Page1;
            var soneki = data.損益の通算の計算書;

            var sum = Add( soneki.損益通算.通算前.短期_総合, soneki.損益通算.通算前.長期_総合 );
            decimal? shotoku = sum;
            // A null sum counts as zero here, so it takes the after-offset branch, whereas
            // DispatchValue treats null as non-negative through the lifted comparison. A sum of
            // -50 is stored directly as 総合譲渡_一時_08 = -50. A sum of 120 stores the short-term 所得金額
            // combined with 計算処理_01.
            if ( sum.GetValueOrDefault() >= 0 )
            {
                shotoku = Add( soneki.損益通算.所得金額.短期_総合, soneki.損益通算.所得金額.計算処理_01 );
            }
            shinkokushoBPage1.所得金額.総合譲渡_一時_08 = shotoku;
        }

        //通算前後の差額計算をする
        private static void 通算前後の差額フラグをセット( 申告書B_V2_0 data, 申告設定.帳票選択 帳票選択 )
        {
            var f1 = data.Page1;

            if ( IsAdditionalChohyoAvailable( 帳票選択 ) == false )
            {
                f1.収入金額等.総合譲渡_短期_ケ_通算前後の差額 = f1.収入金額等.総合譲渡_短期_ケ_通算前.HasValue ? true : false;
                f1.収入金額等.総合譲渡_長期_コ_通算前後の差額 = f1.収入金額等.総合譲渡_長期_コ_通算前.HasValue ? true : false;
                f1.収入金額等.一時_サ_通算前後の差額 = f1.収入金額等.一時_サ_通算前.HasValue ? true : false;
            }
            else if ( 帳票選択.第三表 == true || 帳票選択.第四表 == true )
            {
                f1.収入金額等.総合譲渡_短期_ケ_通算前後の差額 = false;
                f1.収入金額等.総合譲渡_長期_コ_通算前後の差額 = false;
                f1.収入金額等.一時_サ_通算前後の差額 = false;
            }
        }

    }
}
