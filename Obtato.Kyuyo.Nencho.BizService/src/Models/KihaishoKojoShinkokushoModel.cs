using System;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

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

        private KihaishoKojoShinkokushoContainerData Container
        {
            get { return EmployeeModel.KihaishoKojoShinkokushoContainerData; }
        }

        /// <summary>
        /// Reads the form from the payroll program: the entries into the form's own copy, the
        /// calculation as it stands, the individual numbers and the income amount adjustment.
        /// </summary>
        public void Load()
        {
            EmployeeModel.LoadKihaishoKojoShinkokusho();
            基配所控除.inputData = CopyOf(Container.input);
            Load計算();

            var mynumbers = new MynumberIchiranContainerModel(EmployeeModel.Container, EmployeeModel.Id);
            mynumbers.Load();
            基配所控除.あなたの個人番号 = mynumbers.GetEmployeeMynumber(EmployeeModel.Id);
            基配所控除.配偶者の個人番号 = mynumbers.GetMateMynumber(EmployeeModel.Id);
            基配所控除.所得金額調整控除 = new KihaishoKojoManagedBiz().Get所得金額調整(EmployeeModel, CommonMasterModel.NenchoYear);
            基配所控除.NotifyAll();
        }

        private void Load計算()
        {
            基配所控除.calcData = Container.calc;
            基配所控除.NotifyAll();
        }

        /// <summary>
        /// Whether any entry of the form differs from the payroll program's.
        /// </summary>
        public bool IsUpdated()
        {
            var input = Container.input;
            var data = 基配所控除.inputData;
            return input.Has配偶者 != data.Has配偶者
                || input.Is配偶者老人 != data.Is配偶者老人
                || input.配偶者控除を受けない != data.配偶者控除を受けない
                || IsIncomeUpdated(input);
        }

        private bool IsIncomeUpdated(KihaishoKojoShinkokushoContainerData.InputData input)
        {
            return IsUpdated(input.あなた_所得入力, 基配所控除.inputData.あなた_所得入力)
                || IsUpdated(input.配偶者_所得入力, 基配所控除.inputData.配偶者_所得入力);
        }

        private static bool IsUpdated(KihaishoKojoShinkokushoContainerData.InputData.所得入力 stored, KihaishoKojoShinkokushoContainerData.InputData.所得入力 entered)
        {
            return stored.給与所得_収入 != entered.給与所得_収入
                || stored.給与所得 != entered.給与所得
                || stored.給与所得手入力区分 != entered.給与所得手入力区分
                || stored.その他所得 != entered.その他所得;
        }

        /// <summary>
        /// Hands all entries of the form to the payroll program and reads its calculation back.
        /// </summary>
        public void UpdateContainer()
        {
            Container.input = CopyOf(基配所控除.inputData);
            EmployeeModel.CalcHaigushaKojoShinkokusho();
            Load計算();
        }

        /// <summary>
        /// Hands the incomes entered to the payroll program and recalculates, when they differ
        /// from its own. The spouse flags stay as the payroll program has them: other screens set
        /// them there directly.
        /// </summary>
        public bool UpdateContainerIfValueChanged()
        {
            var input = Container.input;
            if (!IsIncomeUpdated(input))
            {
                return false;
            }
            input.あなた_所得入力 = CopyOf(基配所控除.inputData.あなた_所得入力);
            input.配偶者_所得入力 = CopyOf(基配所控除.inputData.配偶者_所得入力);
            EmployeeModel.CalcHaigushaKojoShinkokusho();
            Load計算();
            return true;
        }

        /// <summary>
        /// Takes the taxable pay the payroll program reports as the employee's salary income (the
        /// taxable-pay transfer dialog of part 029) and recalculates; an equal amount changes nothing.
        /// </summary>
        public bool 課税支給額転記(decimal amount)
        {
            if (基配所控除.あなたの給与所得_収入金額等 == amount)
            {
                return false;
            }
            基配所控除.あなたの給与所得_収入金額等 = amount;
            UpdateContainer();
            return true;
        }

        public void Save()
        {
            EmployeeModel.SaveKihaishoKojoShinkokusho();
        }

        private static KihaishoKojoShinkokushoContainerData.InputData CopyOf(KihaishoKojoShinkokushoContainerData.InputData input)
        {
            return new KihaishoKojoShinkokushoContainerData.InputData
            {
                Has配偶者 = input.Has配偶者,
                Is配偶者老人 = input.Is配偶者老人,
                配偶者控除を受けない = input.配偶者控除を受けない,
                あなた_所得入力 = CopyOf(input.あなた_所得入力),
                配偶者_所得入力 = CopyOf(input.配偶者_所得入力),
            };
        }

        private static KihaishoKojoShinkokushoContainerData.InputData.所得入力 CopyOf(KihaishoKojoShinkokushoContainerData.InputData.所得入力 income)
        {
            return new KihaishoKojoShinkokushoContainerData.InputData.所得入力
            {
                給与所得_収入 = income.給与所得_収入,
                給与所得 = income.給与所得,
                給与所得手入力区分 = income.給与所得手入力区分,
                その他所得 = income.その他所得,
            };
        }

        /// <summary>
        /// The form's contents: the entries (inputData, a copy of the payroll program's until the
        /// form hands them over) and the payroll program's calculation (calcData).
        /// </summary>
        public class 基配所控除Model : NotifyPropertyChangedObject
        {
            private bool _isVisibleMynumber;

            public 基配所控除Model()
            {
                inputData = new KihaishoKojoShinkokushoContainerData.InputData();
                calcData = new KihaishoKojoShinkokushoContainerData.CalcData();
                所得金額調整控除 = new 所得金額調整控除Model();
            }

            public KihaishoKojoShinkokushoContainerData.InputData inputData { get; set; }

            public KihaishoKojoShinkokushoContainerData.CalcData calcData { get; set; }

            public 所得金額調整控除Model 所得金額調整控除 { get; set; }

            public string あなたの個人番号 { get; set; }

            public string 配偶者の個人番号 { get; set; }

            /// <summary>Whether the form shows the individual numbers.</summary>
            public bool IsVisibleMynumber
            {
                get { return _isVisibleMynumber; }
                set
                {
                    _isVisibleMynumber = value;
                    NotifyPropertyChanged(() => IsVisibleMynumber);
                }
            }

            /// <summary>Whether the form has an individual number to show.</summary>
            public bool IsEntriedMynumber
            {
                get
                {
                    return !string.IsNullOrEmpty(あなたの個人番号) || !string.IsNullOrEmpty(配偶者の個人番号)
                        || !string.IsNullOrEmpty(所得金額調整控除.個人番号);
                }
            }

            public bool Has配偶者
            {
                get { return inputData.Has配偶者; }
            }

            public bool 配偶者控除を受けない
            {
                get { return inputData.配偶者控除を受けない; }
                set
                {
                    inputData.配偶者控除を受けない = value;
                    NotifyPropertyChanged(() => 配偶者控除を受けない);
                }
            }

            public decimal? あなたの給与所得_収入金額等
            {
                get { return inputData.あなた_所得入力.給与所得_収入; }
                set
                {
                    inputData.あなた_所得入力.給与所得_収入 = value ?? 0;
                    NotifyPropertyChanged(() => あなたの給与所得_収入金額等);
                }
            }

            /// <summary>Whether the salary income is entered by hand instead of calculated.</summary>
            public bool あなたの給与所得_所得金額_手入力
            {
                get { return inputData.あなた_所得入力.給与所得手入力区分; }
                set
                {
                    inputData.あなた_所得入力.給与所得手入力区分 = value;
                    NotifyPropertyChanged(() => あなたの給与所得_所得金額_手入力);
                    NotifyPropertyChanged(() => あなたの給与所得_所得金額);
                }
            }

            /// <summary>The salary income: as entered by hand, or as calculated.</summary>
            public decimal? あなたの給与所得_所得金額
            {
                get { return あなたの給与所得_所得金額_手入力 ? inputData.あなた_所得入力.給与所得 : calcData.あなたの所得.給与所得; }
                set
                {
                    inputData.あなた_所得入力.給与所得 = value ?? 0;
                    NotifyPropertyChanged(() => あなたの給与所得_所得金額);
                }
            }

            public decimal? あなたの給与所得以外の所得の合計額_所得金額
            {
                get { return inputData.あなた_所得入力.その他所得; }
                set
                {
                    inputData.あなた_所得入力.その他所得 = value ?? 0;
                    NotifyPropertyChanged(() => あなたの給与所得以外の所得の合計額_所得金額);
                }
            }

            public decimal? あなたの合計所得金額
            {
                get { return calcData.あなたの合計所得; }
            }

            public decimal? 配偶者の給与所得_収入金額等
            {
                get { return inputData.配偶者_所得入力.給与所得_収入; }
                set
                {
                    inputData.配偶者_所得入力.給与所得_収入 = value ?? 0;
                    NotifyPropertyChanged(() => 配偶者の給与所得_収入金額等);
                }
            }

            public bool 配偶者の給与所得_所得金額_手入力
            {
                get { return inputData.配偶者_所得入力.給与所得手入力区分; }
                set
                {
                    inputData.配偶者_所得入力.給与所得手入力区分 = value;
                    NotifyPropertyChanged(() => 配偶者の給与所得_所得金額_手入力);
                    NotifyPropertyChanged(() => 配偶者の給与所得_所得金額);
                }
            }

            public decimal? 配偶者の給与所得_所得金額
            {
                get { return 配偶者の給与所得_所得金額_手入力 ? inputData.配偶者_所得入力.給与所得 : calcData.配偶者の所得.給与所得; }
                set
                {
                    inputData.配偶者_所得入力.給与所得 = value ?? 0;
                    NotifyPropertyChanged(() => 配偶者の給与所得_所得金額);
                }
            }

            public decimal? 配偶者の給与所得以外の所得の合計額_所得金額
            {
                get { return inputData.配偶者_所得入力.その他所得; }
                set
                {
                    inputData.配偶者_所得入力.その他所得 = value ?? 0;
                    NotifyPropertyChanged(() => 配偶者の給与所得以外の所得の合計額_所得金額);
                }
            }

            public decimal? 配偶者の合計所得金額
            {
                get { return calcData.配偶者の合計所得; }
            }

            public KihaishoKojoShinkokushoContainerData.KUBUN1 区分1
            {
                get { return calcData.区分1; }
            }

            public KihaishoKojoShinkokushoContainerData.KUBUN2 区分2
            {
                get { return calcData.区分2; }
            }

            public decimal? 配偶者控除額
            {
                get { return calcData.配偶者控除額; }
            }

            public decimal? 配偶者特別控除額
            {
                get { return calcData.配偶者特別控除額; }
            }

            /// <summary>Every value is read again by the bindings.</summary>
            public void NotifyAll()
            {
                NotifyPropertyChanged(string.Empty);
            }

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
