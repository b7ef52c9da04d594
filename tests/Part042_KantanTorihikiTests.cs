using System;
using System.Linq;
using Obtato.Kaikei.KantanTorihiki;
using Obtato.Kaikei.KantanTorihiki.StandInBook;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// Easy-transaction entry: the entry the screen edits (ShiwakeEntry) hands each value to the
    /// accounting program's book, which writes it to the journal when the screen asks it to register.
    /// The book is the in-memory stand-in; the screen itself is WPF and not run here.
    /// </summary>
    public class Part042_KantanTorihikiTests
    {
        private const int Genkin = 1, FutsuYokin = 2, Uriage = 11, Shomohin = 21, ABank = 5;

        private static KantanTorihikiBook NewBook()
        {
            var book = new KantanTorihikiBook();
            book.TorihikiShudanDaiKBN.Add(new ComKanjoKamokuRecord { KanjoId = 100, Type = 0, DaiKBN = 1, ChuKBN = 10, ShoKBN = 10, Name = "現金・預金" });
            book.TorihikiShudan.Add(new ComKanjoKamokuRecord { KanjoId = Genkin, Type = 1, DaiKBN = 1, Name = "現金", OyaKanjoId = 100 });
            book.TorihikiShudan.Add(new ComKanjoKamokuRecord { KanjoId = FutsuYokin, Type = 1, DaiKBN = 1, Name = "普通預金", OyaKanjoId = 100 });
            book.AiteKanjo.Add(new ComKanjoKamokuRecord { KanjoId = Uriage, Type = 1, DaiKBN = 11, Name = "売上高", KazeiKBN = KazeiKBN.ZID_K_KazeiUri_T });
            book.AiteKanjo.Add(new ComKanjoKamokuRecord { KanjoId = Shomohin, Type = 1, DaiKBN = 13, Name = "消耗品費", KazeiKBN = KazeiKBN.ZID_K_KazeiShire_T });
            book.Hojo[FutsuYokin] = new[] { (IHojoKamokuRecord)new ComHojoKamokuRecord { HojoId = ABank, Name = "A銀行" } }.ToList();
            return book;
        }

        [Fact]
        public void EntriesAreStoredInTheJournalAndReadBack()
        {
            var book = NewBook();
            // The view model makes one entry on the book and the form edits it field by field.
            var entry = new ShiwakeEntry(book);
            entry.取引タイプ = TorihikiType.Shunyu;
            entry.取引日 = new DateTime(2024, 4, 1);
            entry.取引手段勘定科目 = FutsuYokin;
            entry.取引手段補助科目 = ABank;
            entry.相手勘定科目 = Uriage;
            entry.金額 = 55000;
            entry.摘要 = "4月分売上";

            var preview = book.GetPreview();
            Assert.Equal("普通預金", preview.DebitKanjo);
            Assert.Equal("A銀行", preview.DebitHojo);
            Assert.Equal("売上高", preview.CreditKanjo);
            Assert.Equal("55,000", preview.CreditAmount);
            Assert.True(book.Register());

            // The next entry: an expense paid in cash on the same day; the sub-account is cleared.
            entry.取引タイプ = TorihikiType.Shishutsu;
            entry.取引手段勘定科目 = Genkin;
            entry.取引手段補助科目 = null;
            entry.相手勘定科目 = Shomohin;
            entry.金額 = 1100;
            entry.摘要 = "文具";
            Assert.True(book.Register());

            Assert.Equal(2, book.Journal.Count);
            var income = book.Journal[0];
            Assert.Equal("2024/04/01", income.Date);
            Assert.Equal(TorihikiType.Shunyu, income.Type);
            var line = income.Lines.Single();
            Assert.Equal(new object[] { FutsuYokin, ABank, Uriage, 0, 55000d, 55000d, "4月分売上" },
                new object[] { line.DebitKanjoId, line.DebitHojoId, line.CreditKanjoId, line.CreditHojoId, line.DebitAmount, line.CreditAmount, line.Tekiyo });

            var expense = book.Journal[1];
            Assert.Equal("2024/04/01", expense.Date);
            line = expense.Lines.Single();
            // Expenses take the payment means on the credit side.
            Assert.Equal(new object[] { Shomohin, 0, Genkin, 0, 1100d, "文具" },
                new object[] { line.DebitKanjoId, line.DebitHojoId, line.CreditKanjoId, line.CreditHojoId, line.DebitAmount, line.Tekiyo });
        }

        [Fact]
        public void ClearedEntryReachesTheBookAsZeroAndIsNotRegistered()
        {
            var book = NewBook();
            var entry = new ShiwakeEntry(book);
            entry.取引タイプ = TorihikiType.Shunyu;
            entry.取引 = 7;
            entry.取引手段勘定科目 = Genkin;
            entry.相手勘定科目 = Uriage;
            entry.金額 = 500;

            // Clearing the entry as the screen's clear button does: missing ids go to the book as 0.
            entry.取引 = null;
            entry.相手勘定科目 = null;
            entry.金額 = 0;
            Assert.Equal(0, book.Binder);
            Assert.Equal(0, book.AiteKanjoId);
            Assert.False(book.Register());
            Assert.Empty(book.Journal);
        }

        [Fact]
        public void DictionaryItemSubTitleFollowsItsTypeAndRefusesAnUnknownType()
        {
            var item = new TorihikiBinderEntity { Title = "売上", DebitKanjoTitle = "現金", CreditKanjoTitle = "売上高", TorihikiType = TorihikiType.Shunyu };
            Assert.Equal("現金", item.SubTitle);
            item.TorihikiType = TorihikiType.Shishutsu;
            Assert.Equal("売上高", item.SubTitle);
            item.TorihikiType = TorihikiType.Furikae;
            Assert.Equal("売上高 → 現金", item.SubTitle);
            item.TorihikiType = (TorihikiType)0;
            Assert.Throws<NotSupportedException>(() => item.SubTitle);
        }
    }
}
