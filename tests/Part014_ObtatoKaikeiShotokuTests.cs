using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Reflection;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Contract;
using Xunit;
using Res = Obtato.Kaikei.Shotoku.Contract.Properties.Resources;

namespace Obtato.Tests
{
    public class Part014_NoticeTests
    {
        [Fact]
        public void FilterForOneFormRebuildsThePageNoticeAndDropsNoticesOfOtherForms()
        {
            var pages = お知らせ項目.Message(お知らせメッセージID.B202);
            pages.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書] = ERR_PAGE.PAGE_1 | ERR_PAGE.PAGE_3;
            pages.お知らせメッセージ追加文言ID一覧.Add(お知らせメッセージ追加文言ID.B202_01);
            var depreciation = お知らせ項目.Message(お知らせメッセージID.B201);
            depreciation.エラー画面 = BOOT_MODULE.収支内訳書;
            var balance = お知らせ項目.Message(お知らせメッセージID.A005);
            var all = new Dictionary<お知らせメッセージID, お知らせ項目>
            {
                { お知らせメッセージID.B202, pages },
                { お知らせメッセージID.B201, depreciation },
                { お知らせメッセージID.A005, balance },
            };

            var shown = お知らせ項目.FiletrMessage(all, お知らせ項目.GetFrontView("B_Ippan"));

            Assert.Equal(2, shown.Count);
            Assert.False(shown.ContainsKey(お知らせメッセージID.B201));
            Assert.Contains(string.Format(Res.PageString, 1) + string.Format(Res.PageString, 3), shown[お知らせメッセージID.B202].内容);
            Assert.Contains(Res.MSG_0302_01, shown[お知らせメッセージID.B202].内容);
            Assert.Equal(Res.MSG_0105, shown[お知らせメッセージID.A005].内容);
            Assert.Equal(お知らせ項目.Level.Error, shown[お知らせメッセージID.A005].種別);
            // The caller's notices stay as they were.
            Assert.Equal(Res.MSG_0302, pages.内容);
            Assert.True(お知らせ項目.IsErrMessageAvailable(all, BOOT_MODULE.KESSANSHO));
            Assert.False(お知らせ項目.IsErrMessageAvailable(all, BOOT_MODULE.SHINKOKUSHO));
        }

        [Fact]
        public void FormErrorsAreListedInFormOrderWithinTheOutputFilter()
        {
            var errors = new 帳票エラー情報();
            errors.Set(Res.帳票名_所得税申告書B);
            errors.Set(Res.帳票名_青色決算申告書_一般用);
            Assert.Equal(new[] { Res.帳票名_青色決算申告書_一般用, Res.帳票名_所得税申告書B }, errors.エラー発生帳票名);
            Assert.Equal(string.Format(Res.MSG_0602, Res.帳票名_青色決算申告書_一般用 + Res.帳票名_所得税申告書B), errors.印刷エラーメッセージ);

            errors.出力フィルター = BOOT_MODULE.所得税申告書;
            Assert.Equal(new[] { Res.帳票名_所得税申告書B }, errors.エラー発生帳票名);

            errors.Remove(Res.帳票名_所得税申告書B);
            Assert.Equal(string.Empty, errors.印刷エラーメッセージ);
            Assert.Throws<ArgumentOutOfRangeException>(() => errors.Set("unknown form"));
        }

        [Fact]
        public void NoticeIdIsReadFromTheShownMessage()
        {
            Assert.Equal(お知らせメッセージID.B203, 会計本体リンク.GetMessageId("B203：" + Res.MSG_0303));
            Assert.Equal(お知らせメッセージID.None, 会計本体リンク.GetMessageId("no id here"));
            Assert.False(new 会計本体リンク(お知らせメッセージID.B203).IsEmpty());
            Assert.True(new 会計本体リンク(お知らせメッセージID.B202).IsEmpty());
        }

        [Fact]
        public void NestedExceptionsAreFoundByTheirExactType()
        {
            var endpoint = new EndpointNotFoundException("no endpoint");
            var wrapped = new TargetInvocationException(new CommunicationException("fault", endpoint));

            Assert.True(wrapped.IsOrContains(typeof(EndpointNotFoundException)));
            Assert.False(wrapped.IsOrContains(typeof(TimeoutException)));
            // A base type does not match a subclass in the chain.
            Assert.Null(wrapped.GetException<SystemException>());
            Assert.Same(endpoint, wrapped.GetException<EndpointNotFoundException>());
            Assert.Equal("fault", wrapped.GetTargetMessage());
        }
    }
}
