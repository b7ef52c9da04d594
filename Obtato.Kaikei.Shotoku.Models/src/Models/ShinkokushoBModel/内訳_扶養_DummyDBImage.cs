/*
 * Fills a 申告書B object with placeholder values for use as dummy data. Get申告書B sets the deduction
 * amounts and their edit flags on Page1's 差引金額, and the widow, working-student and disability
 * flags on Page2Main. It then passes the 本人該当事項等 dialog to Setup本人該当事項等, and does the same for the
 * sliding-board copy when that exists. Values come from the inherited DummyBoolean,
 * DummyMaxDecimal and DummyMaxFullString helpers, from fixed enum members, or from today's date.
 */
using System;
using System.Collections.ObjectModel;

using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;


namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 扶養関連のダミーデータを生成するクラス
    /// </summary>
    [Serializable]
    public class 内訳_扶養_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(Data.申告書B data)
        {
            var page1 = data.Page1;
            page1.差引金額.寡婦寡夫控除_18_編集 = this.DummyBoolean();
            page1.差引金額.寡婦寡夫控除_18 = this.DummyMaxDecimal(6);

            page1.差引金額.勤労学生障害者控除_19_20_編集 = this.DummyBoolean();
            page1.差引金額.勤労学生障害者控除_19_20 = this.DummyMaxDecimal(7);

            // Members reached through AsV40 and AsV90 are set here with no version check, unlike
            // the `is` checks used in Setup本人該当事項等.
            page1.差引金額.AsV40().配偶者控除区分 = this.DummyMaxDecimal(1);

            page1.差引金額.配偶者控除_21 = this.DummyMaxDecimal(6);

            page1.差引金額.配偶者特別控除_22_編集 = this.DummyBoolean();
            page1.差引金額.配偶者特別控除_22 = this.DummyMaxDecimal(6);

            page1.差引金額.扶養控除_23 = this.DummyMaxDecimal(7);

            page1.差引金額.AsV90().寡婦ひとり親控除区分 = this.DummyMaxDecimal(1);
            page1.差引金額.AsV90().配偶者控除区分2 = this.DummyMaxDecimal(1);
            page1.差引金額.AsV90().扶養控除区分 = this.DummyMaxDecimal(1);

            Data.申告書BPage2 page2 = data.Page2Main;

            page2.寡婦控除 = this.DummyBoolean();
            page2.寡婦控除_要因_死別 = this.DummyBoolean();
            page2.寡婦控除_要因_離婚 = this.DummyBoolean();
            page2.寡婦控除_要因_生死不明 = this.DummyBoolean();
            page2.寡婦控除_要因_未帰還 = this.DummyBoolean();

            page2.勤労学生控除 = this.DummyBoolean();

            page2.AsV90().ひとり親控除 = this.DummyBoolean();
            page2.AsV90().勤労学生控除_年調以外かつ専修学校等 = this.DummyBoolean();
            page2.AsV90().本人_障害者 = this.DummyBoolean();
            page2.AsV90().本人_特別障害者 = this.DummyBoolean();

            {
                // The regular dialog is filled unconditionally, with no null check on 申告書B_ダイアログ.
                Data.申告書B_ダイアログ本人該当事項等 dialog = data.申告書B_ダイアログ.本人該当事項等;
                this.Setup本人該当事項等(dialog);
            }

            // The sliding board can be null, and reading 本人該当事項等_V2_0 without this guard would
            // throw; its dialog goes through the same helper as the regular one.
            if (data.申告書B_スライディングボード != null)
            {
                Data.申告書B_ダイアログ本人該当事項等_V2_0 dialog = data.申告書B_スライディングボード.本人該当事項等_V2_0;
                this.Setup本人該当事項等(dialog);
            }
        }

        /// <summary>
        /// Writes dummy values into one dialog. Version-specific members are set only after an `is`
        /// check on the runtime type. The checks are independent, so an object matching several
        /// version types receives every matching block.
        /// </summary>
        private void Setup本人該当事項等(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ本人該当事項等 dialog)
        {
            // Every V12 dependent gets this same value 1, since it is never changed inside the
            // loop.
            int index扶養親族国外居住区分 = 1;
            #region 本人該当事項

            dialog.本人該当事項.寡婦控除 = this.DummyBoolean();
            dialog.本人該当事項.特別の寡婦 = this.DummyBoolean();
            dialog.本人該当事項.要因 = Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.未帰還;
            dialog.本人該当事項.寡婦控除額 = this.DummyMaxDecimal(6);

            dialog.本人該当事項.勤労学生控除_制御 = this.DummyBoolean();
            dialog.本人該当事項.勤労学生控除 = this.DummyBoolean();
            dialog.本人該当事項.勤労学生控除額 = this.DummyMaxDecimal(6);

            dialog.本人該当事項.学校名_制御 = this.DummyBoolean();
            dialog.本人該当事項.学校名 = this.DummyMaxFullString(24);

            dialog.本人該当事項.障害者区分 = 障害者区分.その他障害者;
            dialog.本人該当事項.障害者控除額 = this.DummyMaxDecimal(6);
            if (dialog.本人該当事項 is Data.本人該当事項_V9)
            {
                dialog.本人該当事項.AsV90().勤労学生控除_年調以外かつ専修学校等_制御 = this.DummyBoolean();
                dialog.本人該当事項.AsV90().勤労学生控除_年調以外かつ専修学校等 = this.DummyBoolean();
            }
            #endregion

            #region 配偶者

            dialog.配偶者.氏名.Value = this.DummyMaxFullString(20);
            // DateTime.Today makes the birth dates depend on the day the data is generated.
            dialog.配偶者.生年月日 = System.DateTime.Today;
            dialog.配偶者.控除対象 = this.DummyBoolean();
            dialog.配偶者.同居 = this.DummyBoolean();
            dialog.配偶者.合計所得金額 = this.DummyMaxDecimal(9);
            dialog.配偶者.障害者区分 = 障害者区分.同居特別障害者;
            dialog.配偶者.配偶者控除額 = this.DummyMaxDecimal(12);
            dialog.配偶者.障害者控除額 = this.DummyMaxDecimal(12);
            if (dialog.配偶者 is Data.申告書B_ダイアログ本人該当事項等配偶者_V2_0)
            {
                dialog.配偶者.AsV20().別居の場合の住所_上段.Value = this.DummyMaxFullString(30);
                dialog.配偶者.AsV20().別居の場合の住所_下段.Value = this.DummyMaxFullString(30);
            }
            if (dialog.配偶者 is Data.申告書B_ダイアログ本人該当事項等配偶者_V3_0)
            {
                dialog.配偶者.AsV30().個人番号.Value = this.DummyMaxString(12);
                dialog.配偶者.AsV30().同居区分 = 同居区分.別居;
            }
            if (dialog.配偶者 is Data.配偶者_V9)
            {
                dialog.配偶者.AsV90().調整 = 配偶者扶養親族調整区分.廃止;
            }
            #endregion

            #region 扶養親族

            // Dependents are filled only for a V2_0 dialog, and only the entries already in
            // 扶養親族_V2_0. None are added, so an empty list leaves the loop with nothing to do.
            if (dialog is Data.申告書B_ダイアログ本人該当事項等_V2_0)
            {
                var v20 = dialog.AsV20();
                for (int i = 0; i < v20.扶養親族_V2_0.Count; i++)
                {
                    v20.扶養親族_V2_0[i].氏名.Value = this.DummyMaxFullString(20);
                    v20.扶養親族_V2_0[i].生年月日 = System.DateTime.Today;
                    v20.扶養親族_V2_0[i].続柄.Value = this.DummyMaxFullString(6);
                    v20.扶養親族_V2_0[i].同居 = this.DummyBoolean();
                    v20.扶養親族_V2_0[i].老親等 = this.DummyBoolean();
                    v20.扶養親族_V2_0[i].障害者区分 = 障害者区分.その他障害者;
                    v20.扶養親族_V2_0[i].扶養控除 = this.DummyMaxDecimal(12);
                    v20.扶養親族_V2_0[i].障害者控除 = this.DummyMaxDecimal(12);
                    v20.扶養親族_V2_0[i].別居の場合の住所_上段.Value = this.DummyMaxFullString(30);
                    v20.扶養親族_V2_0[i].別居の場合の住所_下段.Value = this.DummyMaxFullString(30);
                    if (v20.扶養親族_V2_0[i] is Data.申告書B_ダイアログ本人該当事項等扶養親族_V3_0)
                    {
                        v20.扶養親族_V2_0[i].AsV30().個人番号.Value = this.DummyMaxString(12);
                        v20.扶養親族_V2_0[i].AsV30().同居区分 = 同居区分.別居;
                    }
                    if (v20.扶養親族_V2_0[i] is Data.扶養親族_V9)
                    {
                        v20.扶養親族_V2_0[i].AsV90().調整 = 配偶者扶養親族調整区分.廃止;
                    }
                    if (v20.扶養親族_V2_0[i] is Data.扶養親族_V12)
                    {
                        v20.扶養親族_V2_0[i].AsV120().該当内容 = Data.扶養親族該当内容区分.障害者;
                        v20.扶養親族_V2_0[i].AsV120().該当内容_制御 = this.DummyBoolean();
                        v20.扶養親族_V2_0[i].AsV120().国外居住区分 = index扶養親族国外居住区分;
                    }
                }
                // After the loop, the base-type 扶養親族 property is set to a new, empty collection.
                dialog.扶養親族 = new ObservableCollection<Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ本人該当事項等扶養親族>();
            }

            // These totals are set independently of the per-person amounts, so they need not equal
            // their sums.
            dialog.扶養控除_計 = this.DummyMaxDecimal(12);
            dialog.扶養親族_障害者控除_計 = this.DummyMaxDecimal(12);
            #endregion
            dialog.障害者控除額_合計 = this.DummyMaxDecimal(12);
        }

    }
}
