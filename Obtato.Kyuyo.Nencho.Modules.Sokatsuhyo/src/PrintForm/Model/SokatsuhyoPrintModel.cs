using System;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Model
{
    /// <summary>
    /// What one municipality's summary sheet prints: the municipality's row of the screen (months
    /// and head counts), the company's details from the common master, the municipality's
    /// address and designation number, and the screen's figures for the whole sheet set. The values
    /// are taken when the model is made.
    /// </summary>
    public class SokatsuhyoPrintModel : ILocalGovernmentModelForPrint
    {
        private readonly SokatsuhyoModel _model;

        public SokatsuhyoPrintModel(SokatsuhyoModel model, IUnityContainer container)
        {
            _model = model;
            ModelForAddress = new SokatsuhyoAddressModel();

            合計数 = model.合計数;
            特別徴収数 = model.特別徴収数;
            普通徴収退職者数 = model.普通徴収退職者数;
            普通徴収退職者除く数 = model.普通徴収退職者除く数;
            個人番号表示 = model.個人番号表示;

            var commonMaster = container.Resolve<CommonMasterModel>();
            var company = commonMaster.CompanyInfo;
            事業所名 = company.社名;
            フリガナ = company.社名_フリガナ;
            事業所郵便番号 = company.郵便番号;
            事業所所在地 = company.所在地;
            給与支払者電話番号 = company.電話番号;
            連絡者電話番号 = company.電話番号;
            所轄税務署 = company.税務署名;
            事業種目 = company.事業種目;
            給与支払者職 = company.代表者役職;
            給与支払者氏名 = company.代表者氏名;
            給与支払者 = string.Join("  ", new[] { company.代表者役職, company.代表者氏名 }.Where(s => !string.IsNullOrEmpty(s)));
            連絡者氏名 = company.連絡者_氏名;
            連絡者所属課係 = string.Join("\u3000", new[] { company.連絡者_課, company.連絡者_係 }.Where(s => !string.IsNullOrEmpty(s)));
            法人番号 = commonMaster.MynumberInfo == null ? null : commonMaster.MynumberInfo.法人番号;

            // The sheets are for the payments of the adjustment year.
            var year = new JapaneseCalendarBindHelper(new DateTime((int)commonMaster.NenchoYear, 12, 31));
            元号 = year.Get年号();
            支払年 = year.年;

            var government = commonMaster.LocalGovInfos.Find(g => g.ID == model.住民税納付先ID);
            if (government != null)
            {
                特別徴収義務者指定番号 = government.LevyingNumber;
                ModelForAddress.郵便番号 = government.ZipCode;
                ModelForAddress.住所 = government.Address;
                ModelForAddress.提出先市区町村名 = string.IsNullOrEmpty(government.GovernmentName) ? government.Name : government.GovernmentName;
            }

            var screen = container.Resolve<SokatsuhyoPresenter>().ViewModel;
            受給者総人員 = screen.受給者総人員;
            提出市区町村数 = screen.提出する市区町村数;
            SetPrintTarget(総括表印字対象.年間分);
        }

        #region 市区町村の行

        public string Name
        {
            get { return _model.Name; }
        }

        public long 住民税納付先ID
        {
            get { return _model.住民税納付先ID; }
        }

        public string 提出先市区町村
        {
            get { return _model.提出先市区町村; }
        }

        public int 開始月
        {
            get { return _model.開始月; }
        }

        public int 終了月
        {
            get { return _model.終了月; }
        }

        public decimal? 在職者数
        {
            get { return _model.在職者数; }
        }

        public decimal? 退職者数
        {
            get { return _model.退職者数; }
        }

        public decimal? その他の数
        {
            get { return _model.その他の数; }
        }

        public decimal? 合計数 { get; set; }
        public decimal? 特別徴収数 { get; set; }
        public decimal? 普通徴収退職者数 { get; set; }
        public decimal? 普通徴収退職者除く数 { get; set; }
        public bool 個人番号表示 { get; set; }

        #endregion

        #region 事業所

        public string 事業所名 { get; set; }
        public string フリガナ { get; set; }
        public string 事業所郵便番号 { get; set; }
        public string 事業所所在地 { get; set; }
        public string 法人番号 { get; set; }
        public string 事業種目 { get; set; }
        public string 所轄税務署 { get; set; }
        public string 給与支払者 { get; set; }
        public string 給与支払者職 { get; set; }
        public string 給与支払者氏名 { get; set; }
        public string 給与支払者電話番号 { get; set; }
        public string 連絡者氏名 { get; set; }
        public string 連絡者所属課係 { get; set; }
        public string 連絡者電話番号 { get; set; }

        /// <summary>
        /// Entered on the form by hand: no data holds them.
        /// </summary>
        public string 給与支払方法 { get; set; }
        public string 期日 { get; set; }
        public string 金融機関名 { get; set; }
        public string 支店支局 { get; set; }
        public string 金融機関所在地 { get; set; }

        #endregion

        #region 総括表

        public string 元号 { get; set; }
        public int 支払年 { get; set; }
        public string 特別徴収義務者指定番号 { get; set; }
        public long 受給者総人員 { get; set; }
        public int 提出市区町村数 { get; set; }

        /// <summary>
        /// The mark in the box of the sheet's kind, 年間分 or 退職者分.
        /// </summary>
        public string 年間分 { get; set; }
        public string 退職者分 { get; set; }

        /// <summary>
        /// 送付先（宛名）
        /// </summary>
        public SokatsuhyoAddressModel ModelForAddress { get; private set; }

        #endregion

        /// <summary>
        /// Marks the box of the print target chosen in the print screen.
        /// </summary>
        public void SetPrintTarget(総括表印字対象 target)
        {
            年間分 = target == 総括表印字対象.年間分 ? "◯" : string.Empty;
            退職者分 = target == 総括表印字対象.退職者分 ? "◯" : string.Empty;
        }
    }

    /// <summary>
    /// 送付先の宛名: where the municipality's sheets are sent.
    /// </summary>
    public class SokatsuhyoAddressModel
    {
        public string 郵便番号 { get; set; }
        public string 住所 { get; set; }
        public string 提出先市区町村名 { get; set; }

        /// <summary>
        /// The section of the municipality the sheets go to; no data holds it, so it is written on
        /// the envelope by hand.
        /// </summary>
        public string 提出先市区町村担当係 { get; set; }
    }
}
