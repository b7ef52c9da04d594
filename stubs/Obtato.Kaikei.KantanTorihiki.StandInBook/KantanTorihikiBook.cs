// Stand-in for the accounting program's side of the easy-transaction entry (the native program
// cannot be had): the book (IKantanTorihikiBook) it hands to KantanTorihiki.CreateControl, and the
// journal it writes when the entry asks it to register (the WM_USER_TOROKU message to the host
// window). Accounts, sub-accounts and the easy-transaction dictionary are what it is given; the entry
// is what the control sets; a registered entry becomes a journal entry, all kept in memory. The
// accounting program's database and its consumption-tax calculation are not rebuilt.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Obtato.Kaikei.KantanTorihiki.StandInBook
{
    /// <summary>
    /// A registered journal entry: its number, date, transaction type and lines.
    /// </summary>
    public class JournalEntry
    {
        public int No { get; set; }
        public string Date { get; set; }
        public TorihikiType Type { get; set; }
        public List<IShiwakeDetailRecord> Lines { get; set; }
    }

    public class KantanTorihikiBook : IKantanTorihikiBook
    {
        // What the book is given: accounts offered as payment means and as counter accounts, their
        // category rows, sub-accounts by account id, and the easy-transaction dictionary.
        public readonly List<IKanjoKamokuRecord> TorihikiShudan = new List<IKanjoKamokuRecord>();
        public readonly List<IKanjoKamokuRecord> TorihikiShudanDaiKBN = new List<IKanjoKamokuRecord>();
        public readonly List<IKanjoKamokuRecord> AiteKanjo = new List<IKanjoKamokuRecord>();
        public readonly List<IKanjoKamokuRecord> AiteKanjoDaiKBN = new List<IKanjoKamokuRecord>();
        public readonly Dictionary<int, List<IHojoKamokuRecord>> Hojo = new Dictionary<int, List<IHojoKamokuRecord>>();
        public readonly List<IBinderHeaderRecord> BinderHeaders = new List<IBinderHeaderRecord>();
        public readonly List<IShiwakeDetailRecord> BinderDetails = new List<IShiwakeDetailRecord>();
        public readonly List<IHitCountTable> HitCounts = new List<IHitCountTable>();

        /// <summary>
        /// The registered entries, in order.
        /// </summary>
        public readonly List<JournalEntry> Journal = new List<JournalEntry>();

        #region the entry, as the control sets it

        public int Binder { get; private set; }
        public TorihikiType TorihikiType { get; private set; }
        public string Torihikibi { get; private set; }
        public int Kanjo { get; private set; }
        public int HojoId { get; private set; }
        public int AiteKanjoId { get; private set; }
        public int AiteHojoId { get; private set; }
        public double Amount { get; private set; }
        public string Tekiyo { get; private set; }
        public bool KeigenZeiritsu { get; private set; }
        public bool KubunKisai { get; private set; }

        public void SetBinder(int value) { Binder = value; }
        public void SetTorihikiType(TorihikiType value) { TorihikiType = value; }
        public void SetTorihikibi(string value) { Torihikibi = value; }
        public void SetKanjo(int value) { Kanjo = value; }
        public void SetHojo(int value) { HojoId = value; }
        public void SetAiteKanjo(int value) { AiteKanjoId = value; }
        public void SetAiteHojo(int value) { AiteHojoId = value; }
        public void SetAmount(double value) { Amount = value; }
        public void SetTekiyo(string value) { Tekiyo = value; }
        public void SetKeigenZeiritsu(bool value) { KeigenZeiritsu = value; }
        public void SetKubunKisai(bool value) { KubunKisai = value; }

        #endregion

        public bool ShowZeiRate { get; set; }
        public bool ShowZeiAmount { get; set; }
        public bool IsKeigenZeiritsuApplicable { get; set; }
        public bool IsKubunKisaiEditable { get; set; }

        public IKanjoKamokuRecord[] EnumTorihikiShudanDaiKBN() { return TorihikiShudanDaiKBN.ToArray(); }
        public IKanjoKamokuRecord[] EnumTorihikiShudan() { return TorihikiShudan.ToArray(); }
        public IHojoKamokuRecord[] EnumTorihikiShudanHojo() { return HojoOf(Kanjo); }
        public IKanjoKamokuRecord[] EnumAiteKanjoDaiKBN() { return AiteKanjoDaiKBN.ToArray(); }
        public IKanjoKamokuRecord[] EnumAiteKanjo() { return AiteKanjo.ToArray(); }
        public IHojoKamokuRecord[] EnumAiteHojo() { return HojoOf(AiteKanjoId); }
        public IBinderHeaderRecord[] EnumBinderHeader() { return BinderHeaders.ToArray(); }
        public IShiwakeDetailRecord[] EnumBinderDetail() { return BinderDetails.ToArray(); }
        public IHitCountTable[] EnumBinderHitCount() { return HitCounts.ToArray(); }

        /// <summary>
        /// Every account and category row the book holds, for reading the dictionary's accounts.
        /// </summary>
        public IKanjoKamokuRecord[] EnumBinderKamoku()
        {
            return TorihikiShudan.Concat(TorihikiShudanDaiKBN).Concat(AiteKanjo).Concat(AiteKanjoDaiKBN)
                .GroupBy(x => x.KanjoId).Select(x => x.First()).ToArray();
        }

        /// <summary>
        /// The entry as a journal line: income takes the payment means on the debit side, expense and
        /// transfer on the credit side. Tax fields stay empty.
        /// </summary>
        public IJournalPreview GetPreview()
        {
            var line = CurrentLine(0);
            string amount = Amount.ToString("#,0", CultureInfo.InvariantCulture);
            return new JournalPreview
            {
                DebitKanjo = KanjoName(line.DebitKanjoId),
                DebitHojo = HojoName(line.DebitKanjoId, line.DebitHojoId),
                DebitAmount = amount,
                CreditKanjo = KanjoName(line.CreditKanjoId),
                CreditHojo = HojoName(line.CreditKanjoId, line.CreditHojoId),
                CreditAmount = amount,
                Tekiyo = Tekiyo,
            };
        }

        /// <summary>
        /// Consumption tax is not computed here, so there is no tax view.
        /// </summary>
        public ITaxView GetTaxView()
        {
            return null;
        }

        /// <summary>
        /// The amount of the selected dictionary transaction's first line, or 0.
        /// </summary>
        public decimal GetBinderAmount()
        {
            var line = BinderDetails.FirstOrDefault(x => x.Id == Binder);
            return line == null ? 0 : (decimal)line.DebitAmount;
        }

        /// <summary>
        /// What the accounting program does on the register message: writes the entry to the journal
        /// and counts a use of the selected dictionary transaction. An entry without both accounts or
        /// without an amount is refused (false), and the control then keeps it.
        /// </summary>
        public bool Register()
        {
            if (Kanjo == 0 || AiteKanjoId == 0 || Amount == 0)
            {
                return false;
            }
            int no = Journal.Count + 1;
            Journal.Add(new JournalEntry
            {
                No = no,
                Date = Torihikibi,
                Type = TorihikiType,
                Lines = new List<IShiwakeDetailRecord> { CurrentLine(no) },
            });
            if (Binder != 0)
            {
                var hit = HitCounts.FirstOrDefault(x => x.Id == Binder);
                if (hit == null)
                {
                    HitCounts.Add(hit = new ComHitCountTable { Id = Binder });
                }
                hit.HitCount++;
            }
            return true;
        }

        private ComShiwakeDetailRecord CurrentLine(int no)
        {
            bool meansOnDebit = TorihikiType == TorihikiType.Shunyu;
            return new ComShiwakeDetailRecord
            {
                Id = no,
                SerialNo = 1,
                DebitKanjoId = meansOnDebit ? Kanjo : AiteKanjoId,
                DebitHojoId = meansOnDebit ? HojoId : AiteHojoId,
                DebitAmount = Amount,
                CreditKanjoId = meansOnDebit ? AiteKanjoId : Kanjo,
                CreditHojoId = meansOnDebit ? AiteHojoId : HojoId,
                CreditAmount = Amount,
                Tekiyo = Tekiyo,
            };
        }

        private IHojoKamokuRecord[] HojoOf(int kanjoId)
        {
            List<IHojoKamokuRecord> list;
            return Hojo.TryGetValue(kanjoId, out list) ? list.ToArray() : new IHojoKamokuRecord[0];
        }

        private string KanjoName(int kanjoId)
        {
            var kanjo = EnumBinderKamoku().FirstOrDefault(x => x.KanjoId == kanjoId);
            return kanjo == null ? string.Empty : kanjo.Name;
        }

        private string HojoName(int kanjoId, int hojoId)
        {
            var hojo = HojoOf(kanjoId).FirstOrDefault(x => x.HojoId == hojoId);
            return hojo == null ? string.Empty : hojo.Name;
        }
    }
}
