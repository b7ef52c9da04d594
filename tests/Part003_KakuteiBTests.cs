using System;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KyuyoShotokuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.TaishokuShotokuHaigusha;
using Xunit;

namespace Obtato.Tests
{
    // The final return form B (part 003, with the print-only pages of part 012) over the return of
    // tests/Part068 as tests/Part032 opens it. The sliding boards' presenters are made as the
    // module's container makes them (their WPF views are not needed: a board's presenter edits a
    // copy of the return, its view only binds it), the figures go in through what each board binds,
    // and the form's computed fields are read back from the return the shell holds.
    public class Part003_KakuteiBTests : IDisposable
    {
        private readonly Part068_ShotokuModelsTests shotoku = new Part068_ShotokuModelsTests();
        private readonly UnityContainer container;
        private readonly EventAggregator events = new EventAggregator();
        private readonly 申告書B_Model model;
        private 所得税申告書 data;

        public Part003_KakuteiBTests()
        {
            container = Part032_SakimonoFuhyoTests.Open(shotoku, out model, out data);
            container.RegisterInstance<所得税申告書>(data);
            // A return that already has a second kind of income: 700,000 of real estate income.
            var dialog = data.申告書B.申告書B_ダイアログ;
            dialog.不動産所得.収入金額 = 1200000m;
            dialog.不動産所得.所得金額 = 700000m;
            model.SumUp(ref data);
        }

        public void Dispose()
        {
            shotoku.Dispose();
        }

        private 申告書BPage1 Page1
        {
            get { return data.申告書B.Page1; }
        }

        [Fact]
        public void SalaryOnItsBoardIsComputedOnTheCopyAndReachesTheReturnWhenSaved()
        {
            var board = new KyuyoShotokuPresenter(container, events, null);
            board.BindData_給与所得.給与等の収入金額 = 3000000m;

            board.Calculate();
            // 3,000,000 x 70% - 80,000, shown on the board; the return is untouched until saved.
            Assert.Equal(2020000m, board.BindData_給与所得.給与所得控除後の金額);
            Assert.Null(Page1.所得金額.給与_06);
            Assert.Equal(700000m, Page1.所得金額.合計_09);

            board.Save();
            Assert.Equal(2020000m, Page1.所得金額.給与_06);
            Assert.Equal(2720000m, Page1.所得金額.合計_09);
        }

        [Fact]
        public void InsuranceAndMutualAidRowsOfTheDeductionBoardAreSummedAndOverSixOmittedRowsRefused()
        {
            var board = new ShakaihokenryoShokiboKigyoKojoPresenter(container, events, null);
            var rows = board.ViewModel.保険.証明書記載事項;
            rows[0].種類 = "国民年金";
            rows[0].支払保険料 = 200000m;
            rows[1].種類 = "国民健康保険";
            rows[1].支払保険料 = 250000m;
            board.ViewModel.共済.証明書記載事項[0].支払掛金 = 120000m;
            board.ViewModel.共済.証明書記載事項[1].支払掛金 = 60000m;
            Assert.Equal(450000m, board.ViewModel.保険.支払保険料合計);
            Assert.Equal(180000m, board.ViewModel.共済.掛金合計);

            board.ViewModel.Validate();
            board.Save();
            Assert.Equal(450000m, Page1.差引金額.社会保険料控除_12);
            Assert.Equal(180000m, Page1.差引金額.小規模企業共済等掛金控除_13);
            // With the basic deduction of 480,000.
            Assert.Equal(1110000m, Page1.差引金額.合計_25);

            // Omitting the certificates is refused once more than six rows are filled in.
            board = new ShakaihokenryoShokiboKigyoKojoPresenter(container, events, null);
            board.ViewModel.保険.提出省略 = true;
            while (board.ViewModel.保険.証明書記載事項.Count < 7)
            {
                board.ViewModel.保険.証明書記載事項.Add(new 社会保険料支払証明書());
            }
            foreach (var row in board.ViewModel.保険.証明書記載事項)
            {
                row.種類 = "国民年金";
                row.支払保険料 = 10000m;
            }
            var refused = Assert.ThrowsAny<ApplicationException>(() => board.ViewModel.Validate());
            Assert.Equal("明細件数超過", refused.GetType().GetProperty("Error").GetValue(refused).ToString());
            Assert.Equal(450000m, Page1.差引金額.社会保険料控除_12);
        }

        [Fact]
        public void LossCarriedFromLastYearIsTakenOffAndBlueAndWhiteLossesOfOneYearRefused()
        {
            var settings = shotoku.office.SettingsModel();
            settings.Initialize();
            container.RegisterInstance(settings);

            var board = new HonnenKurikoshiSonshitsuPresenter(container, events, null);
            var lastYear = board.BindData.繰越年分[2].繰越損失種類;
            lastYear[(int)SonshitsuId.青山林以外].金額 = 300000m;
            int year = -1;
            var block = HonnenKurikoshiSonshitsuBlockType.第四表;
            Assert.Equal(HonnenKurikoshiSonshitsuPresenter.Errors.Success, board.DataCheck(ref year, ref block));

            board.Save();
            Assert.Equal(300000m, Page1.その他.本年分差引繰越損失額_49);
            // 700,000 less the 300,000 loss, and the basic deduction takes the rest.
            Assert.Equal(0m, Page1.税金の計算.課税対象所得金額_26.GetValueOrDefault());

            // A white-return loss of the same year beside the blue one is refused, at that year.
            lastYear[(int)SonshitsuId.白変動].金額 = 100000m;
            Assert.Equal(HonnenKurikoshiSonshitsuPresenter.Errors.AoShiroInput, board.DataCheck(ref year, ref block));
            Assert.Equal(2, year);
            Assert.Equal(HonnenKurikoshiSonshitsuBlockType.第一表, block);
        }

        // Twenty medical expenses of 10,000 to 200,000 (the 16th to 20th: 900,000 together).
        [Fact]
        public void MedicalStatementOverItsFirstPageCarriesTheRestToAContinuationPage()
        {
            var iryouhi = data.申告書B.AsV20().Iryouhi.AsV70();
            iryouhi.明細.Clear();
            for (int i = 1; i <= 20; i++)
            {
                var row = new 申告書BIryouhi明細_V7_0 { 医療費の区分 = 1, 名称 = "病院" + i, 支払った医療費 = 10000m * i };
                row.医療を受けた人.Value = "本人";
                iryouhi.明細.Add(row);
            }
            // A self-medication purchase stays off the medical deduction's statement.
            iryouhi.明細.Add(new 申告書BIryouhi明細_V7_0 { 医療費の区分 = 0, 名称 = "薬局", 支払った医療費 = 5000m });

            var pages = new IryouhiPagePresenter(container, events, new KakuteiBViewPresenter(container, events));

            Assert.Equal(医療費の控除区分.医療費控除, pages.控除区分);
            Assert.True(pages.次葉出力);
            Assert.Equal(2, pages.BindData.Count);
            var first = pages.BindData[0].明細;
            Assert.Equal(16, first.Count);
            Assert.Equal("病院15", first[14].名称);
            Assert.Equal("次葉合計", first[15].医療を受けた人.Value);
            Assert.Equal(900000m, first[15].支払った医療費);
            Assert.Null(first[15].左のうち生命保険や社会保険などで補てんされる金額);

            var next = pages.BindData[1];
            Assert.Equal(25, next.明細.Count);
            Assert.Equal(new[] { "病院16", "病院17", "病院18", "病院19", "病院20" }, next.明細.Take(5).Select(x => x.名称));
            Assert.True(next.明細.Skip(5).All(x => x.名称 == null && x.支払った医療費 == null));
            Assert.Equal(900000m, next.A_合計_支払った医療費);
        }

        [Fact]
        public void RetiredRelativesPrintPageListsTheEntriesOnElevenRows()
        {
            data.申告書B.Page1.氏名.Value = "確定 太郎";
            var page2 = data.申告書B.Page2.First().AsV110();
            page2.退職所得のある配偶者親族.Add(new 退職所得のある配偶者親族明細 { 氏名 = "確定 花子", 続柄 = "妻", 所得金額 = 1500000m });
            page2.退職所得のある配偶者親族.Add(new 退職所得のある配偶者親族明細 { 氏名 = "確定 一郎", 続柄 = "父", 所得金額 = 800000m });
            page2.住民税上の寡婦 = true;

            var page = new TaishokuShotokuHaigushaPresenter(container, events, new KakuteiBViewPresenter(container, events)).BindData;

            Assert.Equal("確定 太郎", page.氏名);
            Assert.True(page.寡婦);
            Assert.False(page.ひとり親);
            Assert.Equal(11, page.Items.Count);
            Assert.Equal(new[] { "確定 花子", "確定 一郎" }, page.Items.Take(2).Select(x => x.氏名));
            Assert.True(page.Items.Skip(2).All(x => x.氏名 == null && x.所得金額 == null));
        }
    }
}
