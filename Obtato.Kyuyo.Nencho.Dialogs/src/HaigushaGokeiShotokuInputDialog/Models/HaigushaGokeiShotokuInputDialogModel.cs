/*
 * Copies the employee's and spouse's income figures from the stored spouse-deduction declaration
 * data into an editable 配偶者控除 model, and CheckAndUpdate later compares the edited values back
 * against the stored input. When a revenue, expense or income amount differs, or an amount is not
 * flagged as manual, UpdateData writes the edited input back to the stored data, recalculates
 * through EmployeeModel and reloads, so the model then shows the recalculated figures. Load must
 * have run before CheckAndUpdate, since every check reads 配偶者控除. GetTitle builds the window
 * caption from the employee's name and the spouse's name, or なし when there is none.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Dialogs.HaigushaGokeiShotokuInputDialog.Models
{
    /// <summary>
    /// Every read and write below goes through the base class's EmployeeModel and its
    /// HaigushaKojoShinkokushoContainerData, which holds both the input values and the calculated
    /// results.
    /// </summary>
    public class HaigushaGokeiShotokuInputDialogModel : ShinkokushoModelBase
    {
        IUnityContainer container;

        /// <summary>
        /// Stays null until the first Load creates it; later Load calls refill the same instance
        /// rather than replacing it.
        /// </summary>
        public HaigushaKojoShinkokushoModel.配偶者控除Model 配偶者控除 { get; set; }

        public HaigushaGokeiShotokuInputDialogModel(IUnityContainer container,
                                                    EmployeeModel employModel,
                                                    IEventAggregator eventAggregator,
                                                    CommonMasterModel commonMasterModel,
                                                    LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {
            this.container = container;
        }

        public void Save()
        {
        }

        /// <summary>
        /// Refreshes the editable model from stored data for both the employee and the spouse, and
        /// is also the last step of UpdateData after a recalculation.
        /// </summary>
        public void Load()
        {
            if (this.配偶者控除 == null)
                this.配偶者控除 = new HaigushaKojoShinkokushoModel.配偶者控除Model();

            // inputData is loaded first, but the income amounts below are read from calc rather
            // than input, so they show the results of the last calculation instead of the raw
            // entries.
            this.配偶者控除.inputData.LoadData(this.EmployeeModel.HaigushaKojoShinkokushoContainerData.input);
            this.配偶者控除.あなたの給与所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.あなたの所得.給与所得;
            this.配偶者控除.あなたの事業所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.あなたの所得.事業所得;
            this.配偶者控除.あなたの雑所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.あなたの所得.雑所得;
            this.配偶者控除.あなたの配当所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.あなたの所得.配当所得;
            this.配偶者控除.あなたの不動産所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.あなたの所得.不動産所得;
            this.配偶者控除.あなたの退職所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.あなたの所得.退職所得;
            this.配偶者控除.あなたの一から六以外の所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.あなたの所得.その他所得;
            this.配偶者控除.あなたの合計所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.あなたの合計所得;
            // The manual-entry flags are read from input, not calc, so after a reload they match
            // whatever CheckTaishokuData or CheckOtherData wrote before UpdateData.
            this.配偶者控除.あなたの退職所得_手入力区分 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.退職所得手入力区分;
            this.配偶者控除.あなたの一から六以外の所得_手入力区分 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.その他所得手入力区分;
            this.配偶者控除.配偶者の給与所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.配偶者の所得.給与所得;
            this.配偶者控除.配偶者の事業所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.配偶者の所得.事業所得;
            this.配偶者控除.配偶者の雑所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.配偶者の所得.雑所得;
            this.配偶者控除.配偶者の配当所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.配偶者の所得.配当所得;
            this.配偶者控除.配偶者の不動産所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.配偶者の所得.不動産所得;
            this.配偶者控除.配偶者の退職所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.配偶者の所得.退職所得;
            this.配偶者控除.配偶者の一から六以外の所得_所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.配偶者の所得.その他所得;
            this.配偶者控除.配偶者の合計所得金額 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.calc.配偶者の合計所得;
            this.配偶者控除.配偶者の退職所得_手入力区分 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.退職所得手入力区分;
            this.配偶者控除.配偶者の一から六以外の所得_手入力区分 = this.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.その他所得手入力区分;

            // Runs only after every amount and flag above has been assigned.
            this.配偶者控除.Notify控除();
        }


        /// <summary>
        /// この画面がオープンされていた場合は編集された事でデータを更新する。
        /// </summary>
        public void CheckAndUpdate()
        {
            //額データのチェック。
            bool isModified = this.CheckData();
            // All three checks are assigned to variables before the test instead of being combined
            // with ||, because the second and third also clear amounts and flags, and those
            // changes must reach UpdateData even when an earlier check already found a difference.
            bool isTaishokuModified = this.CheckTaishokuData();
            bool isOtherModified = this.CheckOtherData();

            if (isModified || isTaishokuModified || isOtherModified)
            {
                this.UpdateData();
            }
        }

        /// <summary>
        /// Compares the stored revenue and expense entries for salary, business, miscellaneous,
        /// dividend and real-estate income, employee first and then spouse, and returns true at the
        /// first difference. A null edited value counts as 0, so a stored 0 matches a blank field,
        /// while a stored 0 against an edited 1 returns true.
        /// </summary>
        private bool CheckData()
        {
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.給与所得_収入 != this.配偶者控除.あなたの給与所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.事業所得_収入 != this.配偶者控除.あなたの事業所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.事業所得_経費 != this.配偶者控除.あなたの事業所得_必要経費等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.雑所得_収入 != this.配偶者控除.あなたの雑所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.雑所得_経費 != this.配偶者控除.あなたの雑所得_必要経費等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.配当所得_収入 != this.配偶者控除.あなたの配当所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.配当所得_経費 != this.配偶者控除.あなたの配当所得_必要経費等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.不動産所得_収入 != this.配偶者控除.あなたの不動産所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.不動産所得_経費 != this.配偶者控除.あなたの不動産所得_必要経費等.GetValueOrDefault())
                return true;

            //
            // 配偶者用
            //
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.給与所得_収入 != this.配偶者控除.配偶者の給与所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.事業所得_収入 != this.配偶者控除.配偶者の事業所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.事業所得_経費 != this.配偶者控除.配偶者の事業所得_必要経費等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.雑所得_収入 != this.配偶者控除.配偶者の雑所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.雑所得_経費 != this.配偶者控除.配偶者の雑所得_必要経費等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.配当所得_収入 != this.配偶者控除.配偶者の配当所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.配当所得_経費 != this.配偶者控除.配偶者の配当所得_必要経費等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.不動産所得_収入 != this.配偶者控除.配偶者の不動産所得_収入金額等.GetValueOrDefault())
                return true;

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.不動産所得_経費 != this.配偶者控除.配偶者の不動産所得_必要経費等.GetValueOrDefault())
                return true;

            return false;
        }

        /// <summary>
        /// Retirement income: a changed revenue or expense clears the manual income and its flag so
        /// the amount is recalculated. Both sides are checked, so each side can be reset in one call.
        /// </summary>
        private bool CheckTaishokuData()
        {
            // The employee side collects changes instead of returning, so both the revenue and the
            // expense checks can clear the amount before the spouse side is examined.
            bool isModified = false;
            //あなた
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.退職所得_収入 != this.配偶者控除.あなたの退職所得_収入金額等.GetValueOrDefault())
            {
                this.配偶者控除.inputData.あなた_所得入力.退職所得 = 0;
                this.配偶者控除.あなたの退職所得_手入力区分 = false;
                isModified = true;
            }

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.退職所得_経費 != this.配偶者控除.あなたの退職所得_必要経費等.GetValueOrDefault())
            {
                this.配偶者控除.inputData.あなた_所得入力.退職所得 = 0;
                this.配偶者控除.あなたの退職所得_手入力区分 = false;
                isModified = true;
            }

            // A changed income amount counts as a change but leaves the entered amount and its
            // manual flag untouched.
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.退職所得 != this.配偶者控除.あなたの退職所得_所得金額.GetValueOrDefault())
                isModified = true;

            //配偶者
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.退職所得_収入 != this.配偶者控除.配偶者の退職所得_収入金額等.GetValueOrDefault())
            {
                this.配偶者控除.inputData.配偶者_所得入力.退職所得 = 0;
                this.配偶者控除.配偶者の退職所得_手入力区分 = false;
                // Returning here skips the blanking of non-manual amounts further down for this
                // call.
                return true;
            }

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.退職所得_経費 != this.配偶者控除.配偶者の退職所得_必要経費等.GetValueOrDefault())
            {
                this.配偶者控除.inputData.配偶者_所得入力.退職所得 = 0;
                this.配偶者控除.配偶者の退職所得_手入力区分 = false;
                return true;
            }

            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.退職所得 != this.配偶者控除.配偶者の退職所得_所得金額.GetValueOrDefault())
                return true;

            // Reached only when no spouse value differs; a non-manual amount is blanked and still reported
            // as a change, so every such call saves and recalculates.
            if (!this.配偶者控除.あなたの退職所得_手入力区分) 
            {
                //手入力でない場合、自身の退職所得はブランクにして置く。
                this.配偶者控除.inputData.あなた_所得入力.退職所得 = 0; 
                // Because this returns, a non-manual spouse amount stays as it is during this
                // call. For example, with neither flag set, only the employee's 退職所得 becomes 0 and
                // the method returns true.
                return true;
            }

            if (!this.配偶者控除.配偶者の退職所得_手入力区分) 
            {
                //手入力でない場合、配偶者の退職所得はブランクにして置く。
                this.配偶者控除.inputData.配偶者_所得入力.退職所得 = 0; 
                return true;
            }

            // Reached only when both amounts are flagged manual, so only the differences found
            // above decide the result.
            return isModified;
        }

        /// <summary>
        /// Follows the same pattern as CheckTaishokuData for その他所得, but also compares the
        /// special-deduction part of the expenses (経費内).
        /// </summary>
        private bool CheckOtherData()
        {
            bool isModified = false;
            //あなた
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.その他所得_収入 != this.配偶者控除.あなたの一から六以外の所得_収入金額等.GetValueOrDefault())
            {
                this.配偶者控除.inputData.あなた_所得入力.その他所得 = 0;
                this.配偶者控除.あなたの一から六以外の所得_手入力区分 = false;
                isModified = true;
            }
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.その他所得_経費 != this.配偶者控除.あなたの一から六以外の所得_必要経費等.GetValueOrDefault())
            {
                this.配偶者控除.inputData.あなた_所得入力.その他所得 = 0;
                this.配偶者控除.あなたの一から六以外の所得_手入力区分 = false;
                isModified = true;
            }
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.その他所得 != this.配偶者控除.あなたの一から六以外の所得_所得金額.GetValueOrDefault())
            {
                isModified = true;
            }
            // A change in 経費内 only counts as a change; unlike a revenue or expense change, it
            // neither clears the amount nor resets the flag.
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.その他所得_経費内 != this.配偶者控除.あなたの一から六以外の所得_必要経費等_うち特別控除額.GetValueOrDefault())
            {
                isModified = true;
            }
            //配偶者
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.その他所得_収入 != this.配偶者控除.配偶者の一から六以外の所得_収入金額等.GetValueOrDefault())
            {
                this.配偶者控除.inputData.配偶者_所得入力.その他所得 = 0;
                this.配偶者控除.配偶者の一から六以外の所得_手入力区分 = false;
                // As with retirement income, the spouse side stops at its first difference and
                // skips the blanking below.
                return true;
            }
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.その他所得_経費 != this.配偶者控除.配偶者の一から六以外の所得_必要経費等.GetValueOrDefault())
            {
                this.配偶者控除.inputData.配偶者_所得入力.その他所得 = 0;
                this.配偶者控除.配偶者の一から六以外の所得_手入力区分 = false;
                return true;
            }
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.その他所得 != this.配偶者控除.配偶者の一から六以外の所得_所得金額.GetValueOrDefault())
            {
                return true;
            }
            if (EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.その他所得_経費内 != this.配偶者控除.配偶者の一から六以外の所得_必要経費等_うち特別控除額.GetValueOrDefault())
            {
                return true;
            }
            if (!this.配偶者控除.あなたの一から六以外の所得_手入力区分) 
            {
                //手入力でない場合、自身のその他所得はブランクにして置く。
                this.配偶者控除.inputData.あなた_所得入力.その他所得 = 0; 
                // When either amount is not flagged manual, only the first one found is blanked
                // and the result is true, so any call that reaches this point always leads to an
                // update.
                return true;
            }

            if (!this.配偶者控除.配偶者の一から六以外の所得_手入力区分) 
            {
                //手入力でない場合、配偶者のその他所得はブランクにして置く。
                this.配偶者控除.inputData.配偶者_所得入力.その他所得 = 0; 
                return true;
            }
            return isModified;

        }

        /// <summary>
        /// The order matters: the edited input is written into the stored data, the stored data is
        /// then recalculated, and Load copies the new calc results back. Reloading before the
        /// recalculation would show stale totals, and any amount blanked to 0 would show 0 instead
        /// of the recalculated figure.
        /// </summary>
        private void UpdateData()
        {
            //BaseData
            EmployeeModel.HaigushaKojoShinkokushoContainerData.input.LoadData(this.配偶者控除.inputData);
            EmployeeModel.CalcHaigushaKojoShinkokusho();
            //Model
            this.Load();
        }


        /// <summary>
        /// 現在の従業員が、配偶者を扶養申告に入れているかどうか　⇒　いれている ⇒ true
        /// </summary>
        /// <returns></returns>
        private bool Is配偶者がいる()
        {
            // A spouse is reported only when dependent deduction is configured and a spouse is
            // registered; if either flag is false the result is false.
            if (base.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig == false)
                return false;

            //配偶者未登録の場合は問答無用で配偶者なし。
            if (base.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha == false)
                return false;

            return true;
        }

        private string Get配偶者名()
        {
            //被扶養入力に配偶者がいるかどうか
            if (Is配偶者がいる() == false)
            {
                // Returning early means SpouseInfo is read only when Is配偶者がいる confirms that a
                // spouse is recorded.
                return "なし";
            }
             return base.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.Name;
        }

        public string GetTitle()
        {
            var strBlr = new StringBuilder();
            var strUtil = new StringUtil();
            // The caption has the form "合計所得金額(見積額)入力 - name 配偶者:spouse -". For example, with no
            // spouse the text ends in "配偶者:なし -".
            strBlr.Append("合計所得金額(見積額)入力 - ");
            // The name comes from StringUtil.CombineName, called with the family and personal
            // names and true as its third argument.
            strBlr.Append(strUtil.CombineName(this.EmployeeModel.FamilyName, this.EmployeeModel.PersonalName, true));
            strBlr.Append(" 配偶者:");
            strBlr.Append(this.Get配偶者名() + " -");

            return strBlr.ToString();
        }
    }
}
