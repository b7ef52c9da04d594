using System;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// One employee's declaration of the basic, spouse and income amount adjustment deductions
    /// (基礎控除申告書 兼 配偶者控除等申告書 兼 所得金額調整控除申告書).
    /// </summary>
    public class KihaishoKojoShinkokushoModel
    {
        public KihaishoKojoShinkokushoModel(EmployeeModel employeeModel, CommonMasterModel commonMasterModel)
        {
            EmployeeModel = employeeModel;
            CommonMasterModel = commonMasterModel;
            基配所控除 = new 基配所控除Model();
        }

        public EmployeeModel EmployeeModel { get; set; }

        public CommonMasterModel CommonMasterModel { get; set; }

        public 基配所控除Model 基配所控除 { get; set; }

        /// <summary>
        /// The form's contents.
        /// </summary>
        public class 基配所控除Model : NotifyPropertyChangedObject
        {
            /// <summary>
            /// The income amount adjustment deduction section: which of the four qualifying cases
            /// apply, and the person the deduction is taken for (KihaishoKojoManagedBiz fills it).
            /// </summary>
            public class 所得金額調整控除Model
            {
                public bool あなた自身が特別障害者 { get; set; }
                public bool 同一生計配偶者が特別障害者 { get; set; }
                public bool 扶養親族が特別障害者 { get; set; }
                public bool 扶養親族が23歳未満 { get; set; }
                public string 氏名 { get; set; }
                public string フリガナ { get; set; }
                public string 続柄 { get; set; }
                public DateTime 生年月日 { get; set; }
                public string 個人番号 { get; set; }
            }
        }
    }
}
