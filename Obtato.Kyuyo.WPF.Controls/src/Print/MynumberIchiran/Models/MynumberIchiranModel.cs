using System.Collections.Generic;
using System.Text;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// One line of the my-number list: an employee, the spouse or a dependant with the
    /// individual number. The grid shows the properties in this order.
    /// </summary>
    public class MynumberIchiranModel : IModelForPrint
    {
        /// <summary>
        /// 従業員の氏名
        /// </summary>
        public string 従業員氏名 { get; set; }

        /// <summary>
        /// 対象者の氏名
        /// </summary>
        public string 氏名 { get; set; }

        /// <summary>
        /// 本人, 配偶者 or the dependant's relation
        /// </summary>
        public string 続柄 { get; set; }

        /// <summary>
        /// 個人番号, empty when none is registered
        /// </summary>
        public string 個人番号 { get; set; }

        /// <summary>
        /// "*" for a person the income-amount adjustment deduction applies to
        /// </summary>
        public string 所得金額調整控除 { get; set; }

        public string Name
        {
            get { return 氏名; }
        }

        /// <summary>
        /// The lines of one employee: the employee, the spouse where there is one, the
        /// dependants, the person of the income-amount adjustment and the dependants with
        /// retirement allowances.
        /// </summary>
        public static IEnumerable<MynumberIchiranModel> Lines(従業員マイナンバー情報Type info)
        {
            var self = info.本人マイナンバー情報 ?? new 本人マイナンバー情報Type();
            string employeeName = (self.氏 + " " + self.名).Trim();
            yield return Line(employeeName, employeeName, "本人", self.従業員の個人番号, self.所得金額調整控除該当区分);

            var mate = info.配偶者マイナンバー情報;
            if (self.配偶者有無 && mate != null)
            {
                yield return Line(employeeName, mate.配偶者氏名, "配偶者", mate.配偶者の個人番号, mate.所得金額調整控除該当区分);
            }
            foreach (var dependant in info.扶養親族マイナンバーリスト ?? new List<扶養親族マイナンバー情報Type>())
            {
                yield return Line(employeeName, dependant.氏名, dependant.続柄, dependant.扶養親族等の個人番号, dependant.所得金額調整控除該当区分);
            }
            var adjustment = info.所得金額調整_扶養親族マイナンバー情報;
            if (adjustment != null && !string.IsNullOrEmpty(adjustment.氏名))
            {
                yield return Line(employeeName, adjustment.氏名, adjustment.続柄, adjustment.個人番号, adjustment.所得金額調整控除該当区分);
            }
            foreach (var retired in info.退職手当等を有する配偶者扶養親族マイナンバーリスト ?? new List<退職手当等を有する配偶者扶養親族マイナンバー情報Type>())
            {
                yield return Line(employeeName, retired.氏名, retired.続柄, retired.個人番号, false);
            }
        }

        /// <summary>
        /// The service hands each number over as the bytes of its digits.
        /// </summary>
        private static MynumberIchiranModel Line(string employeeName, string name, string relation, byte[] number, bool adjustment)
        {
            return new MynumberIchiranModel
            {
                従業員氏名 = employeeName,
                氏名 = name,
                続柄 = relation,
                個人番号 = number == null ? string.Empty : Encoding.ASCII.GetString(number),
                所得金額調整控除 = adjustment ? "*" : string.Empty,
            };
        }
    }
}
