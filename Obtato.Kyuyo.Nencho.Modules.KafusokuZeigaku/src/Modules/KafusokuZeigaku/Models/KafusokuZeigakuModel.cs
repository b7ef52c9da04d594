/*
 * Holds one employee's row in the list: name, tax withheld so far, finalized annual tax, the
 * resulting overpayment or shortfall, and the settlement method text. A row is created with an
 * EmployeeModel and filled by Initialize, which loads the employee's summary data and status and
 * then computes the figures through TaxCalculator and the business logic classes. Until Initialize
 * runs, the fields stay unset. The fields are protected so that derived rows such as the total
 * model can set them directly. UpdateSeisanStatus recomputes only the settlement text and raises
 * change notification for it.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models
{
    /// <summary>
    /// 集計表中の１アイテムのモデルクラス。
    /// 不足税額等の収集を行う。
    /// </summary>
    public class KafusokuZeigakuModel : NullModelForPrint
    {
        #region フィールド
        /// <summary>
        /// Protected so KafusokuZeigakuTotalModel can fill these without an employee or Initialize.
        /// </summary>
        protected string _氏名;
        protected decimal? _徴収済み税額;
        protected decimal? _確定年税額;
        protected decimal? _過納税額;
        protected decimal? _不足税額;
        protected string _精算方法;
        #endregion

        #region ctor

        /// <summary>
        /// パラメーターなしのコンストラクタ
        /// </summary>
        public KafusokuZeigakuModel()
        {
            // Do nothing.
        }

        /// <summary>
        /// パラメーター付きのコンストラクタ
        /// </summary>
        /// <param name="emp">社員モデル</param>
        public KafusokuZeigakuModel(Obtato.Kyuyo.Nencho.BizService.Models.EmployeeModel emp)
        {
            // Only stored here; nothing is loaded or computed until Initialize is called.
            this.EmployeeModel = emp;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 社員モデルを取得設定
        /// </summary>
        public Obtato.Kyuyo.Nencho.BizService.Models.EmployeeModel EmployeeModel { get; set; }

        /// <summary>
        /// 氏名を取得する
        /// </summary>
        public string 氏名
        {
            // Read-only; set only by Initialize or by a derived constructor.
            get
            {
                return _氏名;
            }
        }

        /// <summary>
        /// 徴収済み税額を取得設定
        /// </summary>
        public decimal? 徴収済み税額
        {
            get
            {
                return this._徴収済み税額;
            }
            set
            {
                this._徴収済み税額 = value;
            }
        }

        /// <summary>
        /// 確定年税額を取得設定
        /// </summary>
        public decimal? 確定年税額
        {
            get
            {
                return this._確定年税額;
            }
            set
            {
                this._確定年税額 = value;
            }
        }

        /// <summary>
        /// 過納税額を取得設定
        /// </summary>
        public decimal? 過納税額
        {
            get
            {
                return _過納税額;
            }
            set
            {
                this._過納税額 = value;
            }
        }

        /// <summary>
        /// 不足税額を取得設定
        /// </summary>
        public decimal? 不足税額
        {
            get
            {
                return _不足税額;
            }
            set
            {
                this._不足税額 = value;
            }
        }


        /// <summary>
        /// 精算方法を取得する
        /// </summary>
        public string 精算方法
        {
            // Read-only; set by Initialize and refreshed by UpdateSeisanStatus.
            get
            {
                return _精算方法;
            }
        }

        /// <summary>
        /// このモデルが、合計モデルか否か
        /// </summary>
        public virtual bool IsTotalModel
        {
            // KafusokuZeigakuTotalModel overrides this to true; EmployeeCount in the model
            // collection uses it to leave the total row out of the head count.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// このモデルが、注記モデルか否か
        /// </summary>
        public virtual bool IsAnnotationModel
        {
            // Checked together with IsTotalModel when employees are counted, so such rows are also
            // left out.
            get
            {
                return false;
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 初期化を行う
        /// </summary>
        public void Initialize()
        {
            // Without an employee, every field is reset to empty or null instead of being
            // computed.
            if (this.EmployeeModel != null)
            {
                // These loads must come first, because the name, tax and settlement calculations
                // below read the loaded data, and Set過不足税額 needs 徴収済み税額 and 確定年税額 already set.
                this.EmployeeModel.LoadNenchoSummaryData();
                this.EmployeeModel.LoadPaymentSummaryData();
                this.EmployeeModel.LoadEmployeeNenchoStatus();

                // 氏名
                this._氏名 = new StringUtil().CombineName(this.EmployeeModel.FamilyName, this.EmployeeModel.PersonalName, false);

                // 徴収済み税額獲得
                this._徴収済み税額 = TaxCalculator.源泉徴収税額の計算(this.EmployeeModel.PaymentSummaryData);

                // 確定年税額獲得
                this._確定年税額 = NenchoMeisaiIchiranBizLogic.Calc確定年税額(this.EmployeeModel, this.EmployeeModel.NenchoSummaryData);

                // 過納税額、不足税額の獲得
                this.Set過不足税額(_徴収済み税額, _確定年税額);


                // 精算形態
                this._精算方法 = EmployeeBizLogic.精算形態ToFormalString(this.EmployeeModel);
            }
            else
            {
                // Amounts become null rather than 0, and the total model's Sum skips null values.
                this._氏名 = String.Empty;
                this._徴収済み税額 = null;
                this._確定年税額 = null;
                this._過納税額 = null;
                this._不足税額 = null;
                this._精算方法 = String.Empty;
            }
        }

        /// <summary>
        /// 過不足税額の設定
        /// </summary>
        /// <param name="徴収済税額"></param>
        /// <param name="確定年税額"></param>
        private void Set過不足税額(decimal? 徴収済税額, decimal? 確定年税額)
        {
            // The difference defaults to 0, so an employee who is not subject to year-end
            // adjustment ends up with both 過納税額 and 不足税額 equal to 0.
            decimal _金額;
            _金額 = 0;

            if (EmployeeBizLogic.Is年調対象(EmployeeModel))
            {
                // Nulls count as 0. Withheld 120000 against an annual tax of 100000 gives 20000,
                // an overpayment; withheld 80000 against 100000 gives -20000, a shortfall.
                _金額 = 徴収済税額.GetValueOrDefault() - 確定年税額.GetValueOrDefault();
            }
            
            // A difference of exactly 0 takes this branch, so both amounts are 0.
            if (_金額 >= 0)
            {
                _過納税額 = _金額;
                _不足税額 = 0;
            }
            else
            {
                _過納税額 = 0;
                // Stored as a positive amount: a difference of -20000 gives 不足税額 20000.
                _不足税額 = Math.Abs(_金額);
            }  
        }

        /// <summary>
        /// 精算ステータスを更新する
        /// </summary>
        internal void UpdateSeisanStatus()
        {
            // Without an employee, nothing is updated and no notification is raised.
            if (this.EmployeeModel != null)
            {
                // Only the settlement text is recomputed; the tax amounts keep their values from
                // Initialize.
                this._精算方法 = EmployeeBizLogic.精算形態ToFormalString(this.EmployeeModel);

                this.NotifyPropertyChanged(() => this.精算方法);
            }
        }

        /// <summary>
        /// ToStringをオーバーライドする
        /// </summary>
        /// <returns>社員名を返します。</returns>        
        public override string ToString()
        {
            // Null for a row built from an employee until Initialize runs; "合計" for the total row.
            return this.氏名;
        }     
        #endregion
    }
}
