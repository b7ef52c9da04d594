using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;
using PageControlModel = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.PageControlModel;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The my-number list of part 016 (マイナンバー一覧, printed from the payroll program): the
    /// lines made from the numbers the payroll program hands over, the paging of the list and the
    /// creation date in its header. The print screen, the page layout (KyuyoPrintRepeatPageEx) and
    /// the model collection (its interface names System.Printing) need WPF and do not load here.
    /// </summary>
    public class Part016_MynumberIchiranTests
    {
        private static byte[] Digits(string number)
        {
            return Encoding.ASCII.GetBytes(number);
        }

        [Fact]
        public void AnEmployeeIsListedWithTheSpouseAndTheDependantsAndTheirNumbers()
        {
            var info = new 従業員マイナンバー情報Type { 従業員ID = 7 };
            info.本人マイナンバー情報 = new 本人マイナンバー情報Type
            {
                氏 = "山田", 名 = "太郎", 従業員の個人番号 = Digits("123456789012"), 配偶者有無 = true,
            };
            info.配偶者マイナンバー情報 = new 配偶者マイナンバー情報Type { 配偶者氏名 = "山田 花子", 配偶者の個人番号 = Digits("210987654321") };
            info.扶養親族マイナンバーリスト.Add(new 扶養親族マイナンバー情報Type
            {
                扶養親族ID = 11, 氏名 = "山田 一郎", 続柄 = "子", 扶養親族等の個人番号 = Digits("111122223333"), 所得金額調整控除該当区分 = true,
            });
            info.扶養親族マイナンバーリスト.Add(new 扶養親族マイナンバー情報Type { 扶養親族ID = 12, 氏名 = "山田 次郎", 続柄 = "子" });

            var lines = MynumberIchiranModel.Lines(info).ToList();

            Assert.Equal(new[] { "山田 太郎", "山田 花子", "山田 一郎", "山田 次郎" }, lines.Select(l => l.氏名));
            Assert.Equal(new[] { "本人", "配偶者", "子", "子" }, lines.Select(l => l.続柄));
            Assert.Equal(new[] { "123456789012", "210987654321", "111122223333", "" }, lines.Select(l => l.個人番号));
            Assert.Equal(new[] { "", "", "*", "" }, lines.Select(l => l.所得金額調整控除));
            Assert.All(lines, l => Assert.Equal("山田 太郎", l.従業員氏名));
        }

        [Fact]
        public void NoSpouseLineIsPrintedForAnEmployeeWithoutASpouse()
        {
            var info = new 従業員マイナンバー情報Type { 従業員ID = 8 };
            info.本人マイナンバー情報.氏 = "佐藤";
            info.本人マイナンバー情報.名 = "健";
            info.配偶者マイナンバー情報.配偶者氏名 = "佐藤 恵";

            var lines = MynumberIchiranModel.Lines(info).ToList();

            Assert.Equal("本人", Assert.Single(lines).続柄);
        }

        /// <summary>
        /// The paging model of the print page, without the page itself: the rows that fit a page
        /// are already in the page control model, as the constructor leaves them.
        /// </summary>
        private sealed class ListPaging : SelectablePrintModel<IModelForPrint>
        {
            private ListPaging() : base(null, null, null) { }

            public static ListPaging Of(int rows, int rowsPerPage, PageControlModel pages)
            {
                var paging = (ListPaging)FormatterServices.GetUninitializedObject(typeof(ListPaging));
                pages.RecordNumPerPage = rowsPerPage;
                paging._pageControlModel = pages;
                paging._totalModelCount = rows;
                return paging;
            }
        }

        [Fact]
        public void TheListIsPagedByTheRowsThatFitAPageAndThePageStaysInRange()
        {
            var pages = new PageControlModel();
            ListPaging.Of(25, 10, pages).InitializePageControl();

            Assert.Equal(3, pages.MaxPageNo);
            Assert.Equal(1, pages.CurrentPageNo);
            Assert.False(pages.IsEnablePrevious);
            pages.Next();
            pages.Next();
            pages.Next();
            Assert.Equal(3, pages.CurrentPageNo);
            Assert.False(pages.IsEnableNext);

            // A page too small for one row gives no pages rather than a division by zero.
            var none = new PageControlModel();
            ListPaging.Of(25, 0, none).InitializePageControl();
            Assert.Equal(0, none.MaxPageNo);
            Assert.False(none.IsEnableNext);
        }

        [Fact]
        public void TheHeaderPrintsTheGivenCreationDateInTheEraForm()
        {
            var header = new HeaderFooterModel();
            header.SuspendPropertyChanged();
            header.DateType = DateType.指定日;
            header.SpecificDate = new DateTime(2024, 4, 1);

            Assert.Equal("R.06/04/01 作成", header.印刷日);
        }
    }
}
