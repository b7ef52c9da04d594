/*
 * Drives the general-use income statement through the proxy created in the constructor.
 * SumUpExternal pushes the data into the proxy, totals it there, reloads it, merges
 * accounting-side totals, then computes interest totals and differences before running the checks.
 * SumUp does the same without the proxy totalling and reload. Results come back as copies into the
 * existing parts of the passed data, and each method first calls ThrowIfDisposed.
 */
using System;
using log4net;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.Library.DataCopy;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// 収支内訳書のモデル
    /// </summary>
    public class 収支内訳書_一般用_Model : KessanshoModelBase, IShinkokuModel, IDisposable
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 収支内訳書_一般用_Model()
        {
            // Every load, sum, save and update call in this class goes through this one proxy
            // instance.
            proxy = new KessanshoServiceProxy_WIppan();
        }

        #endregion

        #region 集計処理

        /// <summary>
        /// 集計処理（外部ライブラリ用）
        /// </summary>
        /// <param name="data">所得税申告書データ</param>
        public void SumUpExternal(ref 所得税申告書 data)
        {
            // Passing false skips the e-Tax output error check.
            SumUpExternal(ref data, false);
        }

        /// <summary>
        ///  集計処理（外部ライブラリ用、e-Tax出力用）
        /// </summary>
        /// <param name="data">所得税申告書データ</param>
        public void SumUpExternal(ref 所得税申告書 data, bool isEtax)
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion

            #region Old処理

            //帳票データを格納
            UpdateChohyoData(data);

            //集計
            proxy.SumUp();

            //集計後の帳票データを取得
            LoadChohyoData(ref data, isEtax);

            //会計側の集計処理
            SumUpInternalKaikei(data);

            //プラグイン側の集計処理
            SumUpInternalPlugin(data);

            //マスタ集計の場合は'Nullのはず→Nullの場合処理を抜ける
            if (KessanshoDataCheck != null)
            {
                //内訳のチェック処理
                KessanshoDataCheck.内訳金額のチェック(data.収支内訳書_一般用);
                //印刷エラーチェック
                if (帳票エラー情報 != null)
                {
                    // The error info is handed to the check object before the print check and the
                    // e-Tax check run.
                    KessanshoDataCheck.帳票エラー情報 = 帳票エラー情報;
                    //印刷エラーチェック
                    KessanshoDataCheck.印刷エラーのチェック();

                    //eTax出力エラーチェック
                    if (isEtax)
                    {
                        // This runs only when both isEtax is set and 帳票エラー情報 is non-null.
                        KessanshoDataCheck.eTax出力エラーのチェック();
                    }
                }
            }

            #endregion
        }
        /// <summary>
        /// Only three parts of the proxy result are copied back into data: the statement, the
        /// display settings and the deduction settings. Any other part of resultData is ignored.
        /// </summary>
        private void SumUpInternalKaikei(所得税申告書 data)
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion

            #region Old処理

            //会計データ集計
            var resultData = proxy.SumUpInternalKaikei(data);
            //戻り値を格納
            data.収支内訳書_一般用 = DataCopyUtility.Copy(data.収支内訳書_一般用, resultData.収支内訳書_一般用);
            data.表示設定 = DataCopyUtility.Copy(data.表示設定, resultData.表示設定);
            data.控除額設定 = DataCopyUtility.Copy(data.控除額設定, resultData.控除額設定);

            #endregion
        }

        private void SumUpInternalPlugin(所得税申告書 data)
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion

            #region Old処理

            // Only the first Page1 and the first Page2 entry are read and updated.
            var page1 = data.収支内訳書_一般用.Page1[0];
            var page2 = data.収支内訳書_一般用.Page2[0];

            // The running total starts as an Amount built from a null decimal, so the sum follows
            // Amount's null handling. With no rows, 利子割引料_計 is set back from that initial value.
            Amount sum = (Amount)(decimal?)null;

            foreach (var item in page2.利子割引料)
            {
                // Each interest row contributes its 必要経費算入額 to the total.
                sum = sum + (Amount)item.必要経費算入額;
            }

            // This total has to be stored before result4, which reads page2.利子割引料_計.
            page2.利子割引料_計 = (decimal?)sum;

            // Each call pairs a page-1 profit/loss line with its breakdown total. First goes to
            // the amount field and Second to the difference field below. The interest line uses
            // the 超過 variant, while the other three use 一致.
            var result1 = 差額計算_一致(page1.損益金額_11, page1.給料賃金_合計_計);
            var result2 = 差額計算_一致(page1.損益金額_13, page2.固定資産_必要経費算入額_計);
            var result3 = 差額計算_一致(page1.損益金額_15, page2.地代家賃_計);
            var result4 = 差額計算_超過(page1.損益金額_16, page2.利子割引料_計);

            page1.給料賃金_収支内訳額_11 = result1.First;
            page1.給料賃金_収支内訳額_11_差額 = result1.Second;

            page2.固定資産_決算額 = result2.First;
            page2.固定資産_決算額との差額 = result2.Second;

            page2.地代家賃_収支内訳書_15 = result3.First;
            page2.地代家賃_収支内訳書_15_差額 = result3.Second;

            page2.利子割引料_収支内訳書 = result4.First;
            page2.利子割引料差額 = result4.Second;

            #endregion
        }

        /// <summary>
        /// 『控除額』のみを更新する
        /// </summary>
        public override void Set_控除額()
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion

            #region Old処理

            //集計
            proxy.SetKojoAmount();

            #endregion
        }

        #endregion

        #region 集計処理（法定調書）

        /// <summary>
        /// Unlike SumUpExternal, this skips proxy.SumUp and LoadChohyoData and never runs the e-Tax
        /// check. The accounting merge therefore works on the data as passed in.
        /// </summary>
        public void SumUp(ref 所得税申告書 data)
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion

            #region Old処理

            //帳票データを格納
            UpdateChohyoData(data);

            //会計側の集計処理
            SumUpInternalKaikei(data);

            //プラグイン側の集計処理
            SumUpInternalPlugin(data);

            //マスタ集計の場合は'Nullのはず→Nullの場合処理を抜ける
            if (KessanshoDataCheck != null)
            {
                //内訳のチェック処理
                KessanshoDataCheck.内訳金額のチェック(data.収支内訳書_一般用);
                //印刷エラーチェック
                if (帳票エラー情報 != null)
                {
                    // Same hand-over as in SumUpExternal: the error info is set on the check
                    // object before the print check.
                    KessanshoDataCheck.帳票エラー情報 = 帳票エラー情報;
                    //印刷エラーチェック
                    KessanshoDataCheck.印刷エラーのチェック();
                }
            }
            #endregion
        }

        #endregion

        #region 帳票データ読込

        /// <summary>
        /// 帳票データ読込
        /// </summary>
        /// <param name="data">帳票データ</param>
        public void LoadChohyoData(ref 所得税申告書 data)
        {
            // Loads without e-Tax mode.
            LoadChohyoData(ref data, false);
        }

        /// <summary>
        /// 帳票データ読込
        /// </summary>
        /// <param name="data">帳票データ</param>
        /// <param name="isETax">e-Tax出力するかどうか</param>
        public void LoadChohyoData(ref 所得税申告書 data, bool isETax)
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion

            #region Old処理

            // A default statement is created when none exists, so the copy-back below has an
            // object to copy into.
            if (data.収支内訳書_一般用 == null)
            {
                data.収支内訳書_一般用 = Data.収支内訳書_一般用.CreateDefault();
            }

            // The fixed-asset line mapping is registered with the proxy before it loads the
            // statement data.
            proxy.SetupKoteiShisanMapping(Data.収支内訳書_一般用.収支内訳書_一般用Page2固定資産Lines);
            var result = proxy.LoadChohyoData(data, isETax);

            // Page1 of the loaded result is replaced by its post-processed form before the result
            // is copied into data.
            result.収支内訳書_一般用.Page1[0] = LoadPage1(result);

            //戻り値を格納
            data.収支内訳書_一般用 = DataCopyUtility.Copy(data.収支内訳書_一般用, result.収支内訳書_一般用);
            data.表示設定 = DataCopyUtility.Copy(data.表示設定, result.表示設定);
            data.控除額設定 = DataCopyUtility.Copy(data.控除額設定, result.控除額設定);

            #endregion
        }

        /// <summary>
        /// The page is changed in place and the same instance is returned, so the assignment in
        /// LoadChohyoData puts back that object.
        /// </summary>
        private 収支内訳書_一般用Page1 LoadPage1(所得税申告書 chohyoData)
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion

            #region Old処理

            var page1 = chohyoData.収支内訳書_一般用.Page1[0];

            Load損益計算書データ(page1, chohyoData.控除額設定);

            return page1;

            #endregion
        }

        /// <summary>
        /// Every profit/loss field is passed through GetValueWithValidation and written back to
        /// itself, except 損益金額_20.
        /// </summary>
        private void Load損益計算書データ(収支内訳書_一般用Page1 data, 控除額設定 控除額設定)
        {
            //項目名
            data.損益金額_01 = GetValueWithValidation(data.損益金額_01);
            data.損益金額_02 = GetValueWithValidation(data.損益金額_02);
            data.損益金額_03 = GetValueWithValidation(data.損益金額_03);
            data.損益金額_04 = GetValueWithValidation(data.損益金額_04);
            data.損益金額_05 = GetValueWithValidation(data.損益金額_05);
            data.損益金額_06 = GetValueWithValidation(data.損益金額_06);
            data.損益金額_07 = GetValueWithValidation(data.損益金額_07);
            data.損益金額_08 = GetValueWithValidation(data.損益金額_08);
            data.損益金額_09 = GetValueWithValidation(data.損益金額_09);
            data.損益金額_10 = GetValueWithValidation(data.損益金額_10);
            data.損益金額_11 = GetValueWithValidation(data.損益金額_11);
            data.損益金額_12 = GetValueWithValidation(data.損益金額_12);
            data.損益金額_13 = GetValueWithValidation(data.損益金額_13);
            data.損益金額_14 = GetValueWithValidation(data.損益金額_14);
            data.損益金額_15 = GetValueWithValidation(data.損益金額_15);
            data.損益金額_16 = GetValueWithValidation(data.損益金額_16);
            data.損益金額_イ = GetValueWithValidation(data.損益金額_イ);
            data.損益金額_ロ = GetValueWithValidation(data.損益金額_ロ);
            data.損益金額_ハ = GetValueWithValidation(data.損益金額_ハ);
            data.損益金額_ニ = GetValueWithValidation(data.損益金額_ニ);
            data.損益金額_ホ = GetValueWithValidation(data.損益金額_ホ);
            data.損益金額_ヘ = GetValueWithValidation(data.損益金額_ヘ);
            data.損益金額_ト = GetValueWithValidation(data.損益金額_ト);
            data.損益金額_チ = GetValueWithValidation(data.損益金額_チ);
            data.損益金額_リ = GetValueWithValidation(data.損益金額_リ);
            data.損益金額_ヌ = GetValueWithValidation(data.損益金額_ヌ);
            data.損益金額_ル = GetValueWithValidation(data.損益金額_ル);
            data.損益金額_ヲ = GetValueWithValidation(data.損益金額_ヲ);
            data.損益金額_ワ = GetValueWithValidation(data.損益金額_ワ);
            data.損益金額_カ = GetValueWithValidation(data.損益金額_カ);
            data.損益金額_ヨ = GetValueWithValidation(data.損益金額_ヨ);
            data.損益金額_タ = GetValueWithValidation(data.損益金額_タ);
            data.損益金額_レ = GetValueWithValidation(data.損益金額_レ);
            data.損益金額_17 = GetValueWithValidation(data.損益金額_17);
            data.損益金額_18 = GetValueWithValidation(data.損益金額_18);
            data.損益金額_19 = GetValueWithValidation(data.損益金額_19);
            data.損益金額_20 = GetValueWithValidation(控除額設定.控除額);
            // Carries the deduction check result onto the page; KessanshoDataCheck is null in
            // master aggregation, as in the summing methods.
            if (KessanshoDataCheck != null)
            {
                data.損益金額_20_Bizチェック = KessanshoDataCheck.控除額チェック失敗か;
            }
            data.損益金額_21 = GetValueWithValidation(data.損益金額_21);
        }

        #endregion

        #region 帳票データ保存

        /// <summary>
        /// 帳票データ保存
        /// </summary>
        /// <param name="data">帳票データ</param>
        public void SaveChohyoData(所得税申告書 data)
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion

            #region Old処理

            // The data is saved through the proxy as passed, without totalling or reloading first.
            proxy.SaveChohyoData(data);

            #endregion
        }

        #endregion

        #region 帳票データ上書き

        /// <summary>
        /// 帳票データ集計、集計ロジックの上書きのみ行う
        /// <remarks>外部から集計する場合は、参照渡しされた引数を使用すること</remarks>
        /// </summary>
        /// <param name="data">帳票データ</param>
        public void UpdateChohyoData(所得税申告書 data)
        {
            #region 終了チェック

            // Null参照
            this.ThrowIfDisposed();

            #endregion
            #region New処理
            // Only pushes the data into the proxy; nothing is copied back into data here.
            proxy.UpdateChohyoData(data);
            #endregion
        }


        /// <summary>
        /// R5会計での追加データをクリアする。
        /// </summary>
        /// <param name="data"></param>
        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
            #region 終了チェック
            // Null参照
            this.ThrowIfDisposed();
            #endregion

            #region New処理

            // Works only on the first Page2 entry of the general-use statement.
            var page2 = data.収支内訳書_一般用.Page2[0];

            // stubであった場合は実行しない。
            if (!(page2 is 収支内訳書_一般用Page2_V12))
            {
                return;
            }

            // The page is known to be the V12 type at this point, so the V12 view exposes the flag
            // and the per-row fields.
            var page2Net = page2.AsV12();
            var c24_v30_2_以降起動_Bizチェック = page2Net.会計24_v30_2_以降起動_Bizチェック;

            // 31サポ（24-v30-2）以降は、情報を残す。
            // 上記サポ以降ではないものは、情報をクリアする。
            if (c24_v30_2_以降起動_Bizチェック ?? true)
            {
                // Execution stops when the flag is true or null. Only an explicit false goes on to
                // clear the data.
                return;
            }

            // Registration or corporate numbers are cleared on every sales row, then on every
            // purchase row.
            foreach (var page2_売上金額 in page2Net.売上金額)
            {
                var page2_売上金額Net = page2_売上金額.AsV12();
                page2_売上金額Net.登録番号または法人番号 = null;
            }

            foreach (var page2_仕入金額 in page2Net.仕入金額)
            {
                var page2_仕入金額Net = page2_仕入金額.AsV12();
                page2_仕入金額Net.登録番号または法人番号 = null;
            }

            foreach(var page2_特殊事情 in page2Net.特殊事情)
            {
                // The special-circumstances text is cleared through its Value on each row, not by
                // replacing the row.
                page2_特殊事情.特殊事情.Value = null;
            }

            #endregion
        }
        #endregion
    }

}
