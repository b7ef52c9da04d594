using System.Collections;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Xunit;
using Result = Obtato.Kaikei.Shotoku.Library.UserCtrls.TorokuHojinNumberCheckTool.Result;

namespace Obtato.Tests
{
    public class Part037_TorokuHojinNumberTests
    {
        [Fact]
        public void RegistrationAndCorporateNumbersAreToldApartAndTheCorporateCheckDigitIsVerified()
        {
            // 7000012050002: over the 12 digits after the check digit, the even places from the right sum
            // to 1 and the odd places to 9, so the check digit is 9 - (2 * 1 + 9) % 9 = 7.
            Assert.Equal(Result.HojinValid, TorokuHojinNumberCheckTool.Check("7000012050002"));
            Assert.Equal(Result.TorokuValid, TorokuHojinNumberCheckTool.Check("T7000012050002"));
            Assert.True(TorokuHojinNumberCheckTool.IsTorokuNumber("T7000012050002"));
            Assert.False(TorokuHojinNumberCheckTool.IsTorokuNumber("7000012050002"));
        }

        [Fact]
        public void WrongNumbersGiveTheirFault()
        {
            Assert.Equal(Result.Empty, TorokuHojinNumberCheckTool.Check(""));
            Assert.Equal(Result.HojinCDNotMatch, TorokuHojinNumberCheckTool.Check("6000012050002"));
            Assert.Equal(Result.HojinLackOfDigits, TorokuHojinNumberCheckTool.Check("700001205000"));
            Assert.Equal(Result.HojinInvalidCharactor, TorokuHojinNumberCheckTool.Check("70000120500O2"));
            Assert.Equal(Result.TorokuLackOfDigits, TorokuHojinNumberCheckTool.Check("T700001205000"));
            Assert.Equal(Result.TorokuInvalidCharactor, TorokuHojinNumberCheckTool.Check("T70000120500O2"));
        }
    }

    public class Part037_ChohyoSentakuTests
    {
        [Fact]
        public void TheSavedChoiceOfFormsBecomesTheVisibilityFlagsTheViewsAsk()
        {
            var resources = new Hashtable();
            var choice = new 申告設定.帳票選択
            {
                第四表 = true,
                譲渡所得の内訳書_土地_建物用 = true,
                土地建物用作成枚数 = 2,
            };

            var loaded = new ChohyoSentaku(resources);
            loaded.SetResource(choice);

            Assert.Equal(false, resources["KakuteiBPage3Visible"]);
            Assert.Equal(true, resources["KakuteiBPage4Visible"]);
            Assert.Equal(true, resources["JotoShotokuVisible2"]);
            Assert.Equal(false, resources["JotoShotokuVisible3"]);
            // The shell leaves a schedule whose form is not chosen; other views stay.
            Assert.True(loaded.CurrentViewIsHidden("ShinkokuJoto"));
            Assert.False(loaded.CurrentViewIsHidden("ShinkokuJotoShotoku"));
            Assert.False(loaded.CurrentViewIsHidden("KakuteiB"));
            Assert.True(loaded.IsChanged(ChohyoSentaku.NameType.SeikyushoAkaoMeibo, ChohyoSentaku.申告書));

            // Saving the settings again with a third sheet changes only the sheet count.
            choice.土地建物用作成枚数 = 3;
            var saved = new ChohyoSentaku(resources);
            saved.SetResource(choice);
            Assert.True(saved.IsNumSetChanged());
            Assert.False(saved.IsChanged(ChohyoSentaku.NameType.SeikyushoAkaoMeibo, ChohyoSentaku.申告書));
        }

        [Fact]
        public void TheFlagsTheNavigationSetAreReadBackIntoTheChoiceItSaves()
        {
            var resources = new Hashtable
            {
                { "KakuteiBPage3Visible", true }, { "KakuteiBPage4Visible", false },
                { "KabuJotoVisible", true }, { "FuhyoJotoVisible", false },
                { "SakimonoMeisaiVisible", false }, { "SakimonoFuhyoVisible", true },
                { "JotoShotokuVisible", false },
            };
            var sets = new 申告設定.帳票選択 { 第四表 = true };

            var committed = new ChohyoSentaku(resources);
            committed.FromResource(sets);

            Assert.True(sets.第三表);
            Assert.False(sets.第四表);
            Assert.True(sets.株式等に係る譲渡所得等の金額の計算明細書);
            Assert.True(sets.確定申告書付表_先物取引に係る繰越損失用);
            Assert.True(committed.IsChanged(ChohyoSentaku.NameType.SeikyushoAkaoMeibo, ChohyoSentaku.申告書));
            // Coming to the return from a schedule still chosen keeps the return's tab.
            Assert.True(committed.IsName(ChohyoSentaku.NameType.AutoSelectCondition_KakuteiB, "ShinkokuJoto"));
            Assert.True(committed.GetResource(ChohyoSentaku.NameType.AutoSelectCondition_KakuteiB, "ShinkokuJoto"));
            Assert.False(committed.GetResource(ChohyoSentaku.NameType.AutoSelectCondition_KakuteiB, "ShinkokuFuhyo"));
        }
    }
}
