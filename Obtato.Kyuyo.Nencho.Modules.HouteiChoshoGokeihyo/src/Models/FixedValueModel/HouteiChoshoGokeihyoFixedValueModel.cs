/*
 * Supplies a view model whose Model holds fixed literal values instead of data loaded through
 * Model.Initialize. The derived constructor lets the base constructor build an ordinary model,
 * then replaces it with one filled by an object initializer. That initializer sets all-nines
 * amounts and counts, repeated-character text, enum choices in the contract container, and a
 * CommonMasterFixedValueModel whose company info is also fixed. Nothing in this file reads or
 * writes stored data: the values it sets all come from the literals below.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;
using Obtato.Kyuyo.DataContract;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models.FixedValueModel
{
    /// <summary>
    /// Derives from the screen's view model, so it keeps the toolbar flags, commands and ReportName
    /// and differs only in the Model it carries.
    /// </summary>
    public class HouteiChoshoGokeihyoFixedValueModel : HouteiChoshoGokeihyoViewModel
    {
        /// <summary>
        /// Takes the same container as the base view model, which stores it in the protected
        /// _container used below.
        /// </summary>
        public HouteiChoshoGokeihyoFixedValueModel(IUnityContainer container) : base(container)
        {
            // Runs after the base constructor has already set _container and created a normal
            // model, so this call overwrites that first model and discards it. The Model setter
            // raises no change notification, so only code that reads Model after construction sees
            // the replacement.
            this.CreateFixedValueModel();
        }

        /// <summary>
        /// Assigns through the Model property. The nested initializers build the contract container
        /// section by section: 全般 plus six summary tables, each with its own 摘要 text and 人員 counts
        /// of 999999.
        /// </summary>
        private void CreateFixedValueModel()
        {
            // The model is built with this._container, the protected container stored by the base
            // constructor, which must therefore already be set. Amounts are all-nines literals of
            // different widths: for example, 計_源泉徴収税額 has ten digits and 計_支払金額 eleven. The 提出媒体
            // codes are the int 99, and both 翌年以降送付必要 flags are true. In the container every 提出媒体
            // enum is その他, the enum paired with code 99 in
            // TeishutsuBaitaiComboItem.提出媒体ComboItems, so the int and enum forms agree.
            this.Model = new HouteiChoshoGokeihyoModel(this._container)
            {
                個人番号又は法人番号 ="*************",
                計_源泉徴収税額 = 9999999999,
                計_支払金額 = 99999999999,
                作成税理士_電話番号 = "99999-9999-9999",
                提出区分 = 9,
                提出者_電話番号 = "99999-9999-9999",
                提出媒体_斡旋 = 99,
                提出媒体_給与 = 99,
                提出媒体_使用 = 99,
                提出媒体_譲受 = 99,
                提出媒体_退職 = 99,
                提出媒体_報酬 = 99,
                本店等一括提出必要 = true,
                翌年以降送付必要_否 = true,
                翌年以降送付必要_要 = true,
                給与所得源泉徴収票摘要_First = "ああああああああああああああああああああああああああああああ",
                給与所得源泉徴収票摘要_Second = "ああああああああああああああああああああああああああああああ",
                退職所得源泉徴収票摘要_First = "あああああああ",
                退職所得源泉徴収票摘要_Second = "あああああああ",
                退職所得源泉徴収票摘要_Third = "あああああああ",
                報酬料金摘要_First = "あああああああああああああああああああ",
                報酬料金摘要_Second = "あああああああああああああああああああ",
                報酬料金摘要_Third = "あああああああああああああああああああ",
                不動産使用摘要_First = "あああああああああああああああああああああああああ",
                不動産使用摘要_Second = "あああああああああああああああああああああああああ",
                不動産譲受摘要_First = "あああああああああああああああああああああああああ",
                不動産譲受摘要_Second = "あああああああああああああああああああああああああ",
                不動産売買摘要_First = "あああああああああああああああああああああああああ",
                不動産売買摘要_Second = "あああああああああああああああああああああああああ",
                CommonMasterModel = new CommonMasterFixedValueModel(),
                ContractContainer = new HouteiChoshoGokeiHyoContainerData()
                {
                    全般 = new HouteiChoshoGokeiHyoContainerData.全般Type()
                    {
                        調書の提出区分 = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.追加,
                        提出媒体_斡旋 = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.その他,
                        提出媒体_給与 = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.その他,
                        提出媒体_使用 = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.その他,
                        提出媒体_譲受 = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.その他,
                        提出媒体_退職 = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.その他,
                        提出媒体_報酬 = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.その他,
                    },
                    給与所得の源泉徴収票合計表 = new HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type()
                    {
                        源泉徴収票を提出するもの_源泉徴収税額 = 999999999999,
                        源泉徴収票を提出するもの_支払金額 = 999999999999,
                        源泉徴収票を提出するもの_人員 = 999999,
                        災害減免法により徴収猶予したもの_人員 = 999999,
                        災害減免法により徴収猶予したもの_猶予税額 = 99999999,
                        摘要 = "あああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ",
                        丙欄適用の日雇労働者の賃金_源泉徴収税額 = 999999999999,
                        丙欄適用の日雇労働者の賃金_支払金額 = 999999999999,
                        俸給_給与_賞与等の総額_源泉徴収税額 = 99999999999,
                        俸給_給与_賞与等の総額_源泉徴収税額のない者 = 999999,
                        俸給_給与_賞与等の総額_支払金額 = 999999999999,
                        俸給_給与_賞与等の総額_人員 = 999999,
                    },
                    退職所得の源泉徴収票合計表 = new HouteiChoshoGokeiHyoContainerData.退職所得の源泉徴収票合計表Type()
                    {
                        源泉徴収票を提出するもの_源泉徴収税額 = 99999999999,
                        源泉徴収票を提出するもの_支払金額 = 999999999999,
                        源泉徴収票を提出するもの_人員 = 999999,
                        退職手当等の総額_源泉徴収税額 = 99999999999,
                        退職手当等の総額_支払金額 = 999999999999,
                        退職手当等の総額_人員 = 999999,
                        摘要 = "あああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ"
                    },
                    報酬_料金_契約金及び賞金の支払調書合計表 = new HouteiChoshoGokeiHyoContainerData.報酬_料金_契約金及び賞金の支払調書合計表Type()
                    {
                        ホステス等の報酬又は料金_６号該当_源泉徴収税額 = 999999999,
                        ホステス等の報酬又は料金_６号該当_支払金額 = 9999999999,
                        ホステス等の報酬又は料金_６号該当_人員_個人 = 999999,
                        ホステス等の報酬又は料金_６号該当_人員_個人以外 = 999999,
                        契約金_７号該当_源泉徴収税額 = 999999999,
                        契約金_７号該当_支払金額 = 9999999999,
                        契約金_７号該当_人員_個人 = 999999,
                        契約金_７号該当_人員_個人以外 = 999999,
                        計_人員_個人 = 999999,
                        計_人員_個人以外 = 999999,
                        芸能等に係る出演_演出等の報酬又は料金_５号該当_源泉徴収税額 = 999999999,
                        芸能等に係る出演_演出等の報酬又は料金_５号該当_支払金額 = 9999999999,
                        芸能等に係る出演_演出等の報酬又は料金_５号該当_人員_個人 = 999999,
                        芸能等に係る出演_演出等の報酬又は料金_５号該当_人員_個人以外 = 999999,
                        原稿料_講演料等の報酬又は料金_１号該当_源泉徴収税額 = 999999999,
                        原稿料_講演料等の報酬又は料金_１号該当_支払金額 = 9999999999,
                        原稿料_講演料等の報酬又は料金_１号該当_人員_個人 = 999999,
                        原稿料_講演料等の報酬又は料金_１号該当_人員_個人以外 = 999999,
                        災害減免法により徴収猶予したもの_人員 = 999999,
                        災害減免法により徴収猶予したもの_猶予税額 = 99999999,
                        支払調書を提出するもの_源泉徴収税額 = 999999999,
                        支払調書を提出するもの_支払金額 = 9999999999,
                        支払調書を提出するもの_人員_個人 = 999999,
                        支払調書を提出するもの_人員_個人以外 = 999999,
                        所得税法第174条第10号に規定する内国法人に対する賞金_件数 = 999999,
                        所得税法第174条第10号に規定する内国法人に対する賞金_源泉徴収税額 = 999999999,
                        所得税法第174条第10号に規定する内国法人に対する賞金_支払金額 = 999999999,
                        賞金_８号該当_源泉徴収税額 = 999999999,
                        賞金_８号該当_支払金額 = 9999999999,
                        賞金_８号該当_人員_個人 = 999999,
                        賞金_８号該当_人員_個人以外 = 999999,
                        職業野球選手_騎手_外交員等の報酬又は料金_４号該当_源泉徴収税額 = 999999999,
                        職業野球選手_騎手_外交員等の報酬又は料金_４号該当_支払金額 = 9999999999,
                        職業野球選手_騎手_外交員等の報酬又は料金_４号該当_人員_個人 = 999999,
                        職業野球選手_騎手_外交員等の報酬又は料金_４号該当_人員_個人以外 = 999999,
                        診療報酬_３号該当_源泉徴収税額 = 999999999,
                        診療報酬_３号該当_支払金額 = 9999999999,
                        診療報酬_３号該当_人員_個人 = 999999,
                        診療報酬_３号該当_人員_個人以外 = 999999,
                        摘要 = "あああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ",
                        弁護士_税理士等の報酬又は料金_２号該当_源泉徴収税額 = 999999999,
                        弁護士_税理士等の報酬又は料金_２号該当_支払金額 = 9999999999,
                        弁護士_税理士等の報酬又は料金_２号該当_人員_個人 = 999999,
                        弁護士_税理士等の報酬又は料金_２号該当_人員_個人以外 = 999999
                    },
                    不動産の使用料等の支払調書合計表 = new HouteiChoshoGokeiHyoContainerData.不動産の使用料等の支払調書合計表Type()
                    {
                        使用料等の総額_支払金額 = 99999999999,
                        使用料等の総額_人員 = 999999,
                        支払調書を提出するもの_支払金額 = 99999999999,
                        支払調書を提出するもの_人員 = 999999,
                        摘要 = "あああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ"
                    },
                    不動産等の譲受けの対価の支払調書合計表 = new HouteiChoshoGokeiHyoContainerData.不動産等の譲受けの対価の支払調書合計表Type()
                    {
                        支払調書を提出するもの_支払金額 = 99999999999,
                        支払調書を提出するもの_人員 = 999999,
                        譲受けの対価の総額_支払金額 = 99999999999,
                        譲受けの対価の総額_人員 = 999999,
                        摘要 = "あああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ"
                    },
                    不動産等の売買又は貸付けのあっせん手数料の支払調書合計表 = new HouteiChoshoGokeiHyoContainerData.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表Type()
                    {
                        あっせん手数料の総額_支払金額 = 99999999999,
                        あっせん手数料の総額_人員 = 999999,
                        支払調書を提出するもの_支払金額 = 99999999999,
                        支払調書を提出するもの_人員 = 999999,
                        摘要 = "あああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ"
                    },
                }
            };
        }
    }

    /// <summary>
    /// A CommonMasterModel whose container data is set directly in its constructor instead of being
    /// loaded. The fixed-value view model attaches it through the model's CommonMasterModel
    /// property.
    /// </summary>
    public class CommonMasterFixedValueModel : CommonMasterModel
    {
        public CommonMasterFixedValueModel() : base()
        {

            // Overwrites the protected _commonMasterContainerData after base() has run, so
            // whatever the base constructor left there is replaced. Only 処理中年調年度 and CompanyInfo
            // are assigned; the other members keep whatever CommonMasterContainerData's own
            // construction gives them. The numeric-looking 税理士番号, 税務署番号 and 整理番号 are strings of
            // six, five and eight nines.
            this._commonMasterContainerData = new CommonMasterContainerData()
            {
                処理中年調年度 = 2117,
                CompanyInfo = new CommonMasterContainerData.CompanyInfoData()
                {
                    税理士_氏名 = "ああああああああああ",
                    税理士_税理士番号 = "999999",
                    連絡者_氏名 = "ああああああああああ",
                    連絡者_フリガナ = "ｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱ",
                    代表者氏名 = "ああああああああああ",
                    代表者氏名_フリガナ = "ｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱ",
                    社名 = "ああああああああああああああああああああ",
                    社名_フリガナ = "ｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱｱ",
                    所在地 = "ああああああああああああああああああああああああああああああああああああああああｱ",
                    事業種目 = "ああああああああああ",
                    税務署名 = "ああああ",
                    税務署番号 = "99999",
                    整理番号 = "99999999",
                },
            };
        }

    }
}
