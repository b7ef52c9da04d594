/*
 * Replaces the load path of FuyokojoCompanyEmployeeInfoModel so that a new BizService.扶養控除申告書 is
 * filled with fixed filler values instead of employee data. Text fields get repeated characters or
 * asterisks, 年号 fields get "ANY", numeric date parts and counts get 99, and check flags get true.
 * Load assigns BindData first and then calls the Show methods, each of which writes through
 * BindData, so they depend on that assignment. The dependants lists the Show methods accept are
 * never read, and the base constructor receives null for all six arguments.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Common.Extensions;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models.FixedValueModel
{
    /// <summary>
    /// 各項目にダミー値を入れたViewModelを作成する
    /// </summary>
    public class FuyokojoCompanyEmployeeInfoModelFixedValueModel : FuyokojoCompanyEmployeeInfoModel
    {
        /// <summary>
        /// All six base-constructor arguments are null; the overridden members in this class use
        /// only BindData and IsDirty from the base.
        /// </summary>
        public FuyokojoCompanyEmployeeInfoModelFixedValueModel() : base(null, null, null, null ,null ,null)
        {
        }

        /// <summary>
        /// The employeeModel argument is ignored. BindData is replaced before any Show call because
        /// each of them writes into it. After the Show calls, IsVisibleMynumber is set true so the
        /// 個人番号 filler is shown. IsDirty is cleared last, so the model reports no change after all
        /// these assignments.
        /// </summary>
        public override void Load(EmployeeModel employeeModel)
        {
            // 固定値なので、引数のEmployeeModelは意味がない。

            //100 - 199 - 基本系
            this.BindData = new BizService.扶養控除申告書();

            //200 - 299 - 扶養親族情報ヘッダー部
            this.Show扶養親族情報ヘッダー部();
            //1 - 配偶者の有無
            this.Show配偶者の有無();
            //2 - 控除対象扶養親族
            this.Show控除対象扶養親族();
            //3 - 控除対象配偶者
            this.Show控除対象配偶者();
            //4 - 障害者_寡婦_寡夫又は勤労学生情報表示
            this.Show障害者_寡婦_寡夫又は勤労学生情報表示();

            //マイナンバー印字
            this.BindData.IsVisibleMynumber = true;

            // 変更フラグを倒す
            this.IsDirty = false;
        }

        /// <summary>
        /// ヘッダ区画を表示
        /// </summary>
        public override void Show扶養親族情報ヘッダー部()
        {
            // One local 99 is reused for 年度 and for each of 年, 月 and 日. The 法人番号 and 個人番号 fields
            // get asterisk strings, and the remaining text fields get filler strings through their
            // Value properties.
            int DummyValue = 99;
            this.BindData.年度 = DummyValue;
            this.BindData.扶養控除申告書画面.給与支払者の名称_氏名.Value = "ああああああああああああああああああああ";
            this.BindData.扶養控除申告書画面.法人番号 = "*************";
            this.BindData.扶養控除申告書画面.給与支払者の所在地_住所.Value = "ああああああああああああああああああああああああああああああああああああああああｱ";
            this.BindData.扶養控除申告書画面.あなたの氏名のフリガナ.Value = "あああああ あああああ";
            this.BindData.扶養控除申告書画面.あなたの氏名.Value = "あああああ あああああ";
            this.BindData.扶養控除申告書画面.あなたの個人番号 = "************";
            this.BindData.扶養控除申告書画面.年号 = "ANY";
            this.BindData.扶養控除申告書画面.年 = DummyValue;
            this.BindData.扶養控除申告書画面.月 = DummyValue;
            this.BindData.扶養控除申告書画面.日 = DummyValue;
            this.BindData.扶養控除申告書画面.郵便番号の先頭 = "999";
            this.BindData.扶養控除申告書画面.郵便番号の末尾 = "9999";
            this.BindData.扶養控除申告書画面.あなたの住所又は居所.Value = "ああああああああああああああああああああああああああああああああああああああああｱ";
            this.BindData.扶養控除申告書画面.税務署.Value = "ああああ";
            this.BindData.扶養控除申告書画面.所轄市区町村.Value = "ああああああああ";
        } 

        /// <summary>
        /// 配偶者の有無
        /// </summary>
        public override void Show配偶者の有無()
        {
            // Both 有 and 無 are set true, so the sample shows both marks at once.
            this.BindData.扶養控除申告書画面.配偶者の有 = true;
            this.BindData.扶養控除申告書画面.配偶者の無 = true;
        }

        /// <summary>
        /// 控除対象扶養親族を表示する
        /// </summary>
        public override void Show控除対象扶養親族()
        {
            // Passes null for the dependants list; the overrides below never read it, so both
            // sections are filled either way.
            this.Show控除対象扶養親族_16歳以上(null);
            this.Show16歳未満の控除対象扶養親族(null);
        }

        /// <summary>
        /// 16歳以上の控除対象扶養親族を表示する
        /// </summary>
        public override void Show控除対象扶養親族_16歳以上(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Fills four rows, 一行目 to 四行目, the same way. Each row gets filler text for kana, name
            // and relationship, asterisks for 個人番号, "ANY" for 年号 and 99 for each date part. Every
            // flag in the row is set true, including both 老人扶養親族 flags, 特定扶養親族 and all four
            // 非居住印字区分 flags.
            int DummyValue = 99;

            //100 - 1行目
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの一行目.Value = "ああああああああああああああああああああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の一行目.Value = "ああああああああああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の一行目 = "************";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の一行目.Value = "あああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の一行目 = "ANY";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の一行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の一行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の一行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の一行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の一行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の一行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_01の一行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_02の一行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_03の一行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_04の一行目 = true;

            //101 - 2行目
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの二行目.Value = "ああああああああああああああああああああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の二行目.Value = "ああああああああああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の二行目 = "************";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の二行目.Value = "あああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の二行目 = "ANY";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の二行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の二行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の二行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の二行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の二行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の二行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_01の二行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_02の二行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_03の二行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_04の二行目 = true;

            //102 - 3行目
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの三行目.Value = "ああああああああああああああああああああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の三行目.Value = "ああああああああああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の三行目 = "************";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の三行目.Value = "あああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の三行目 = "ANY";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の三行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の三行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の三行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の三行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の三行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の三行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_01の三行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_02の三行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_03の三行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_04の三行目 = true;

            //103 - 4行目
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの四行目.Value = "ああああああああああああああああああああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の四行目.Value = "ああああああああああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の四行目 = "************";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の四行目.Value = "あああ";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の四行目 = "ANY";
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の四行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の四行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の四行目 = DummyValue;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の四行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の四行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の四行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_01の四行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_02の四行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_03の四行目 = true;
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_04の四行目 = true;
        }

        /// <summary>
        /// 16歳未満の控除対象親族を表示する
        /// </summary>
        public override void Show16歳未満の控除対象扶養親族(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Fills three rows with the same filler pattern. Only rows one and two set
            // 控除対象外国外居住扶養親族 true; row three leaves that flag as the new 扶養控除申告書 created it in
            // Load.
            int DummyValue = 99;

            //104 - 1行目
            this.BindData.扶養親族画面.扶養親族_16歳未満_フリガナの一行目.Value = "ああああああああああああああああああああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_氏名の一行目.Value = "ああああああああああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_個人番号の一行目 = "************";
            this.BindData.扶養親族画面.扶養親族_16歳未満_あなたとの続柄の一行目.Value = "あああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_年号の一行目 = "ANY";
            this.BindData.扶養親族画面.扶養親族_16歳未満_年の一行目 = DummyValue;
            this.BindData.扶養親族画面.扶養親族_16歳未満_月の一行目 = DummyValue;
            this.BindData.扶養親族画面.扶養親族_16歳未満_日の一行目 = DummyValue;
            this.BindData.扶養親族画面.扶養親族_16歳未満_控除対象外国外居住扶養親族の一行目 = true;

            //105 - 2行目
            this.BindData.扶養親族画面.扶養親族_16歳未満_フリガナの二行目.Value = "ああああああああああああああああああああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_氏名の二行目.Value = "ああああああああああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_個人番号の二行目 = "************";
            this.BindData.扶養親族画面.扶養親族_16歳未満_あなたとの続柄の二行目.Value = "あああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_年号の二行目 = "ANY";
            this.BindData.扶養親族画面.扶養親族_16歳未満_年の二行目 = DummyValue;
            this.BindData.扶養親族画面.扶養親族_16歳未満_月の二行目 = DummyValue;
            this.BindData.扶養親族画面.扶養親族_16歳未満_日の二行目 = DummyValue;
            this.BindData.扶養親族画面.扶養親族_16歳未満_控除対象外国外居住扶養親族の二行目 = true;

            //106 - 3行目
            this.BindData.扶養親族画面.扶養親族_16歳未満_フリガナの三行目.Value = "ああああああああああああああああああああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_氏名の三行目.Value = "ああああああああああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_個人番号の三行目 = "************";
            this.BindData.扶養親族画面.扶養親族_16歳未満_あなたとの続柄の三行目.Value = "あああ";
            this.BindData.扶養親族画面.扶養親族_16歳未満_年号の三行目 = "ANY";
            this.BindData.扶養親族画面.扶養親族_16歳未満_年の三行目 = DummyValue;
            this.BindData.扶養親族画面.扶養親族_16歳未満_月の三行目 = DummyValue;
            this.BindData.扶養親族画面.扶養親族_16歳未満_日の三行目 = DummyValue;
        }

        /// <summary>
        /// 控除対象配偶者を表示する
        /// </summary>
        public override void Show控除対象配偶者()
        {
            // Same filler pattern as a dependant row. All three 障害者 flags and the 非居住者区分 flag for
            // the spouse are set true together.
            int DummyValue = 99;

            this.BindData.扶養親族画面.控除対象配偶者のフリガナ.Value = "ああああああああああああああああああああ";
            this.BindData.扶養親族画面.控除対象配偶者の氏名.Value = "ああああああああああ";
            this.BindData.扶養親族画面.控除対象配偶者の個人番号 = "************";
            this.BindData.扶養親族画面.控除対象配偶者の年号 = "ANY";
            this.BindData.扶養親族画面.控除対象配偶者の年 = DummyValue;
            this.BindData.扶養親族画面.控除対象配偶者の月 = DummyValue;
            this.BindData.扶養親族画面.控除対象配偶者の日 = DummyValue;
            // This field is a string rather than a bool, so it takes a mark character instead of
            // true.
            this.BindData.扶養親族画面.控除対象配偶者の老人控除相性配偶者又は老人扶養親族 = "○";
            this.BindData.扶養親族画面.一般の障害者_控除対象配偶者 = true;
            this.BindData.扶養親族画面.特別障害者_控除対象配偶者 = true;
            this.BindData.扶養親族画面.同居特別障害者_控除対象配偶者 = true;
            this.BindData.扶養親族画面.控除対象配偶者の非居住者区分 = true;
        }

        /// <summary>
        /// 障害者_寡婦_寡夫又は勤労学生情報を表示する
        /// </summary>
        public override void Show障害者_寡婦_寡夫又は勤労学生情報表示()
        {
            // The カッコ内 fields are numbers and get 99; each paired カッコ外 flag is set true, as are
            // the 本人 flags and the 寡婦, 特別の寡婦, 寡夫, ひとり親 and 勤労学生 flags.
            int DummyValue = 99;

            this.BindData.扶養親族画面.一般の障害者_本人 = true;
            this.BindData.扶養親族画面.一般の障害者_扶養親族のカッコ内 = DummyValue;
            this.BindData.扶養親族画面.一般の障害者_扶養親族カッコ外 = true;
            this.BindData.扶養親族画面.特別障害者_本人 = true;
            this.BindData.扶養親族画面.特別障害者_扶養親族のカッコ内 = DummyValue;
            this.BindData.扶養親族画面.特別障害者_扶養親族カッコ外 = true;
            this.BindData.扶養親族画面.同居特別障害者_扶養親族のカッコ内 = DummyValue;
            this.BindData.扶養親族画面.同居特別障害者_扶養親族カッコ外 = true;
            this.BindData.扶養親族画面.障害者_寡婦 = true;
            this.BindData.扶養親族画面.障害者_特別の寡婦 = true;
            this.BindData.扶養親族画面.障害者_寡夫 = true;
            this.BindData.扶養親族画面.障害者_ひとり親 = true;
            this.BindData.扶養親族画面.障害者_勤労学生 = true;
        }

        /// <summary>
        /// Overridden with an empty body, so the base implementation of Set基本系 does not run for
        /// this model.
        /// </summary>
        protected override void Set基本系()
        {
        }

        /// <summary>
        /// Likewise empty, so the base Set部門系 does not run either.
        /// </summary>
        protected override void Set部門系()
        {
        }
    }
}
