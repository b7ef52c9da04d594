using System.ComponentModel;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.BizService
{
    /// <summary>
    /// 扶養控除等申告書: what the dependant deduction form shows and prints, filled by the form's model
    /// from the employee's declaration. The model replaces the whole form on each load.
    /// </summary>
    public class 扶養控除申告書 : Obtato.Kyuyo.Nencho.BizService.Models.申告書, INotifyPropertyChanged
    {
        private bool _isVisibleMynumber;

        public event PropertyChangedEventHandler PropertyChanged;

        public 扶養控除申告書()
        {
            this.扶養控除申告書画面 = new 扶養控除申告書画面();
            this.扶養親族画面 = new 扶養親族画面();
        }

        /// <summary>
        /// The year of the form in the Japanese era (令和 n 年分).
        /// </summary>
        public int 年度 { get; set; }

        /// <summary>
        /// The payer and the employee.
        /// </summary>
        public 扶養控除申告書画面 扶養控除申告書画面 { get; set; }

        /// <summary>
        /// The spouse, the dependants and the disability / widow / student marks.
        /// </summary>
        public 扶養親族画面 扶養親族画面 { get; set; }

        /// <summary>
        /// Whether the form shows the individual numbers (switched from the toolbar).
        /// </summary>
        public bool IsVisibleMynumber
        {
            get { return _isVisibleMynumber; }
            set
            {
                _isVisibleMynumber = value;
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("IsVisibleMynumber"));
                }
            }
        }

        /// <summary>
        /// Whether the print leaves the individual numbers out.
        /// </summary>
        public bool IgnoreMynumber { get; set; }

        /// <summary>
        /// Whether the form holds any individual number of the employee, the spouse or a dependant.
        /// </summary>
        public bool IsEntriedMynumber
        {
            get
            {
                var page = this.扶養親族画面;
                return new[]
                {
                    this.扶養控除申告書画面.あなたの個人番号,
                    page.控除対象配偶者の個人番号,
                    page.控除対象扶養親族_16歳以上_個人番号の一行目,
                    page.控除対象扶養親族_16歳以上_個人番号の二行目,
                    page.控除対象扶養親族_16歳以上_個人番号の三行目,
                    page.控除対象扶養親族_16歳以上_個人番号の四行目,
                    page.控除対象扶養親族_16歳以上_個人番号の五行目,
                    page.扶養親族_16歳未満_個人番号の一行目,
                    page.扶養親族_16歳未満_個人番号の二行目,
                    page.扶養親族_16歳未満_個人番号の三行目,
                    page.退職手当等を有する配偶者扶養親族_個人番号,
                }.Any(number => !string.IsNullOrEmpty(number));
            }
        }

        /// <summary>
        /// Whether a printed page carries an individual number: one is held and the print does not
        /// leave the numbers out.
        /// </summary>
        public bool IsEntriedMynumberForPrint
        {
            get { return this.IsEntriedMynumber && !this.IgnoreMynumber; }
        }
    }

    /// <summary>
    /// The payer and employee part of the dependant deduction form.
    /// </summary>
    public class 扶養控除申告書画面
    {
        public 氏名Type 給与支払者の名称_氏名 { get; set; } = new 氏名Type();
        public string 法人番号 { get; set; }
        public 住所Type 給与支払者の所在地_住所 { get; set; } = new 住所Type();
        public フリガナType あなたの氏名のフリガナ { get; set; } = new フリガナType();
        public 氏名Type あなたの氏名 { get; set; } = new 氏名Type();
        public string あなたの個人番号 { get; set; }
        public string 年号 { get; set; }
        public int? 年 { get; set; }
        public int? 月 { get; set; }
        public int? 日 { get; set; }
        public string 郵便番号の先頭 { get; set; }
        public string 郵便番号の末尾 { get; set; }
        public 住所Type あなたの住所又は居所 { get; set; } = new 住所Type();
        public 名称Type 税務署 { get; set; } = new 名称Type();
        public 名称Type 所轄市区町村 { get; set; } = new 名称Type();
        public bool 配偶者の有 { get; set; }
        public bool 配偶者の無 { get; set; }
    }
}
