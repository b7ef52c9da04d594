using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Kaikei.SmartRelation;
using Obtato.Kaikei.SmartRelation.Biz;
using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Resources.Message;
using Obtato.Kaikei.SmartRelation.Resources.StaticString;
using Obtato.Kaikei.SmartRelation.UI;
using Obtato.Kaikei.SmartRelation.UI.Utility;
using Obtato.MessageCenter.Client.FeedbackUpload;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The import's steps (chart of accounts sent up, received files read, checked, matched to the
    /// ledger, taxes converted, matching log) and the feedback sent back, run against an in-memory
    /// ledger in place of the accounting program's native engine.
    /// </summary>
    public class Part054_SmartRelationTests : IDisposable
    {
        private static readonly Guid Genkin = new Guid("11111111-0000-0000-0000-000000000001");
        private static readonly Guid Uriage = new Guid("11111111-0000-0000-0000-000000000002");
        private static readonly Guid OwnerKari = new Guid("11111111-0000-0000-0000-000000000003");
        private static readonly Guid Karibarai = new Guid("11111111-0000-0000-0000-000000000004");
        private static readonly Guid Shiire = new Guid("11111111-0000-0000-0000-000000000005");

        private readonly Ledger ledger = new Ledger();
        private readonly List<string> files = new List<string>();

        public Part054_SmartRelationTests()
        {
            KamokuCache.Clear();
            ledger.Add(1, Genkin, "現金", DC_Side.Debit);
            ledger.Add(2, Uriage, "売上高", DC_Side.Credit);
            ledger.Add(3, OwnerKari, "事業主借", DC_Side.Credit, kotei: KoteiKamokuType.JigyoNushi_Kari);
            ledger.Add(4, Karibarai, "仮払消費税", DC_Side.Debit);
            ledger.Add(5, Shiire, "仕入高", DC_Side.Debit, zeiKeisan: ZeiKeisanKBN.ZID_C_Bekki);
            ledger.Add(200, Guid.NewGuid(), "流動負債", DC_Side.Credit, type: KamokuType.ChuKBN);
        }

        public void Dispose()
        {
            KamokuCache.Clear();
            foreach (var f in files)
            {
                File.Delete(f);
            }
        }

        [Fact]
        public void ChartSentUpCarriesCompanyPeriodAndServiceIdsForOwnerAccounts()
        {
            KamokuCache.Instance.Resync(ledger, KamokuCache.KamokuResyncTarget.Latest, false);

            var list = KamokuList.Create(ledger, new KoteiKanjoManager());
            string json = Read(list.Dump());

            Assert.Contains("\"company_token\":\"" + ledger.Token + "\"", json);
            Assert.Contains("\"date_from\":\"2024-01-01T00:00:00\"", json);
            // No import yet: the fixed fallback; the lock date goes date-only.
            Assert.Contains("\"last_torikomi_date\":\"1872-12-31T15:00:00\"", json);
            Assert.Contains("\"restrict_import_dealing_date_to\":\"2024-03-31\"", json);
            // The owner's account goes up under the service's fixed id, not the ledger's.
            Assert.Contains(new Guid(StaticString.GUID_JigyoNushiKari).ToString(), json);
            Assert.DoesNotContain(OwnerKari.ToString(), json);
            Assert.Contains(Genkin.ToString(), json);
        }

        [Fact]
        public void ReceivedFilesAreJoinedAndAMalformedOneIsRefused()
        {
            var first = Write("{\"token\":\"t1\",\"last_import_date\":\"x\",\"company_id\":\"c1\",\"result\":{\"dealing_array\":[" + Dealing("A") + "," + Dealing("B") + "]}}");
            var second = Write("{\"token\":\"t2\",\"last_import_date\":\"x\",\"company_id\":\"c2\",\"result\":{\"dealing_array\":[" + Dealing("C") + "]}}");

            var data = ShiwakeRelationDataContract.FromFiles(new[] { first, second });

            Assert.Equal("t1", data.Token);
            Assert.Equal(new[] { "A", "B", "C" }, data.Result.DealingArray.Select(d => d.DealinglId));
            Assert.Equal(1100m, data.Result.DealingArray[2].DealingDetailArray[0].Amount);

            // A dealing without its required date is not read.
            var bad = Write("{\"token\":\"t\",\"last_import_date\":\"x\",\"company_id\":\"c\",\"result\":{\"dealing_array\":[" + Dealing("D").Replace("\"dealing_date\":\"2024-03-05\",", "") + "]}}");
            Assert.Throws<SerializationException>(() => ShiwakeRelationDataContract.FromFiles(new[] { bad }));
        }

        [Fact]
        public void ReceivedFilesWithoutAResultAreJoinedAsEmpty()
        {
            var none = Write("{\"token\":\"t1\",\"last_import_date\":\"x\",\"company_id\":\"c1\"}");
            var some = Write("{\"token\":\"t2\",\"last_import_date\":\"x\",\"company_id\":\"c2\",\"result\":{\"dealing_array\":[" + Dealing("C") + "]}}");

            var data = ShiwakeRelationDataContract.FromFiles(new[] { none, some, none });

            Assert.Equal("t1", data.Token);
            Assert.Equal("C", Assert.Single(data.Result.DealingArray).DealinglId);
        }

        [Fact]
        public void CheckedEntryGetsTheLedgersOwnerAccountBack()
        {
            var kotei = new KoteiKanjoManager();
            kotei.SetupList(KoteiKamokuType.JigyoNushi_Kari, OwnerKari);
            var data = Received(Entry("2024-05-01", StaticString.GUID_JigyoNushiKari.ToLower(), "事業主借"));

            RecieveDataValidator.Validate(ledger, kotei, data);

            Assert.Equal(OwnerKari.ToString().ToUpper(), data.Result.DealingArray[0].DealingDetailArray[0].KanjoId);
        }

        [Fact]
        public void CheckRefusesEntriesOutsideThePeriodOnOrBeforeTheLockOrAlreadyApproved()
        {
            var kotei = new KoteiKanjoManager();
            Func<TorihikiDataContract, ErrMsgID> refused = d =>
                Assert.Throws<BizException>(() => RecieveDataValidator.Validate(ledger, kotei, Received(d))).ErrMsgID;

            Assert.Equal(ErrMsgID.MSG999, refused(Entry("2023-12-31", Genkin.ToString(), "現金")));
            Assert.Equal(ErrMsgID.MSG999, refused(Entry("2025-01-01", Genkin.ToString(), "現金")));
            // The lock date itself is locked; the day after passes.
            Assert.Equal(ErrMsgID.MSG018, refused(Entry("2024-03-31", Genkin.ToString(), "現金")));
            RecieveDataValidator.Validate(ledger, kotei, Received(Entry("2024-04-01", Genkin.ToString(), "現金")));
            RecieveDataValidator.Validate(ledger, kotei, Received(Entry("2024-12-31", Genkin.ToString(), "現金")));

            var approved = Entry("2024-05-01", Genkin.ToString(), "現金");
            ledger.Approved.Add(new Guid(approved.DealinglId));
            Assert.Equal(ErrMsgID.MSG024, refused(approved));
            ledger.UseShonin = false;
            RecieveDataValidator.Validate(ledger, kotei, Received(approved));

            var unknownKind = Entry("2024-05-01", Genkin.ToString(), "現金");
            unknownKind.DealingKind = (SmartDealingKind)9;
            Assert.Equal(ErrMsgID.MSG999, refused(unknownKind));
        }

        [Fact]
        public void MatchingNamesAccountsAndAddsACardAccountAsPayable()
        {
            var byName = Entry("2024-05-01", null, "現金");
            var card = Entry("2024-05-02", null, "クレジットカード");
            card.DealingSummary = "文具\u0007" + new string('あ', 40);
            var data = Received(byName, card);

            var engine = new KamkuMatchingEngine();
            engine.Execute(ledger, data);

            Assert.Equal(Genkin.ToString(), byName.DealingDetailArray[0].KanjoId);
            var added = Assert.Single(engine.AdditionalKanjoList);
            Assert.Equal(StaticString.Kamoku_Mibaraikin, added.Name);
            Assert.Equal(added.Id, card.DealingDetailArray[0].KanjoId);
            var appended = Assert.Single(ledger.Appended);
            Assert.Equal(StaticString.Kamoku_Mibaraikin, appended.name);
            Assert.Equal(200, appended.oyaKanjoId);
            Assert.Equal(DC_Side.Credit, appended.dcSide);
            Assert.True(engine.IsNeedToOutputLog());
            // The summary loses its control character and fits 64 bytes (2 per full-width letter).
            Assert.Equal("文具" + new string('あ', 30), card.DealingSummary);
        }

        [Fact]
        public void ALineWithAnUnknownSubAccountIdPointsToTheSubAccountAddedForIt()
        {
            var entry = Entry("2024-05-01", Genkin.ToString(), "現金");
            var line = entry.DealingDetailArray[0];
            line.HojoName = "小口";
            line.HojoId = Guid.NewGuid().ToString();

            new KamkuMatchingEngine().Execute(ledger, Received(entry));

            Assert.Equal(Assert.Single(ledger.Appended).dsGuid.ToString(), line.HojoId);
        }

        [Fact]
        public void MatchingStopsOnAnAccountItCannotCreate()
        {
            var engine = new KamkuMatchingEngine();
            var ex = Assert.Throws<Exception>(() => engine.Execute(ledger, Received(Entry("2024-05-01", null, "雑費"))));
            Assert.Equal(Message.Exception_AddKanjo, ex.Message);
            Assert.Empty(ledger.Appended);
        }

        [Fact]
        public void MatchingLogNamesTheAddedAccountUnderItsParentInANewDesktopFile()
        {
            var engine = new KamkuMatchingEngine();
            engine.Execute(ledger, Received(Entry("2024-05-02", null, "クレジットカード")));
            var bumon = new BumonMatchingEngine();
            var log = new MatchingLogFile();
            // Windows always has one; a bare test machine may not.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));

            log.OutputLog(ledger, engine, bumon);
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), log.LogFileName);
            files.Add(path);
            var second = new MatchingLogFile();
            second.OutputLog(ledger, engine, bumon);
            files.Add(Path.Combine(Path.GetDirectoryName(path), second.LogFileName));

            Assert.NotEqual(log.LogFileName, second.LogFileName);
            string text = File.ReadAllText(path);
            Assert.Contains(string.Format(StaticString.Log_Head_DataName, ledger.Name), text);
            Assert.Contains(string.Format(StaticString.Log_Body_Kamoku, StaticString.Kamoku_Kanjo, "流動負債", StaticString.Kamoku_Mibaraikin), text);
        }

        [Fact]
        public void TaxTypeFromTheServiceBecomesTheLedgersTaxCode()
        {
            var manager = new SmartTaxInfoManager(ledger);
            var genkin = ledger.Current.First(k => k.dsGUID == Genkin);

            var zei = manager.ConvertZeiId(new DateTime(2024, 5, 1), SmartZeiKbn.KazeiUriageKani3, SmartZeiRate.ParcentKeigen8, 0m, genkin, null);

            Assert.Equal(KazeiKBN.ZID_K_KazeiUri_T, zei.zeiKBN.kazeiKBN);
            Assert.Equal(JigyoKBN.ZID_J_3, zei.zeiKBN.jigyoKBN);
            Assert.Equal(RateKBN.ZID_R_K8Per, zei.zeiKBN.rateKBN);
            // The account has no calculation method, so the ledger's default applies.
            Assert.Equal(ZeiKeisanKBN.ZID_C_Uchizei, zei.zeiKeisanKBN);
        }

        [Fact]
        public void TaxCodeRulesForUnknownInvalidSuspenseAndInvoicePurchases()
        {
            var manager = new SmartTaxInfoManager(ledger);
            var date = new DateTime(2024, 5, 1);
            Func<Guid, SmartKanjoRecord> kanjo = id => ledger.Current.First(k => k.dsGUID == id);

            Assert.Equal(KazeiKBN.ZID_K_Fumei, manager.ConvertZeiId(date, (SmartZeiKbn)99, SmartZeiRate.None, 0m, kanjo(Genkin), null).zeiKBN.kazeiKBN);
            // A rate with no row for the tax type is unknown too.
            Assert.Equal(KazeiKBN.ZID_K_Fumei, manager.ConvertZeiId(date, SmartZeiKbn.KazeiUriage, SmartZeiRate.Parcent3, 0m, kanjo(Genkin), null).zeiKBN.kazeiKBN);
            // No rate on the line or the account: the rate in force on the date.
            Assert.Equal(RateKBN.ZID_R_10Per, manager.ConvertZeiId(date, SmartZeiKbn.KazeiUriage, SmartZeiRate.None, 0m, kanjo(Uriage), null).zeiKBN.rateKBN);
            // A blank tax type is the null code with the line's rate.
            var blank = manager.ConvertZeiId(date, SmartZeiKbn.None, SmartZeiRate.Parcent8, 0m, kanjo(Genkin), null);
            Assert.Equal(KazeiKBN.ZID_K_None, blank.zeiKBN.kazeiKBN);
            Assert.Equal(RateKBN.ZID_R_8Per, blank.zeiKBN.rateKBN);
            // Suspense consumption tax is always bekki; an invoice purchase on a bekki account goes sotozei.
            Assert.Equal(ZeiKeisanKBN.ZID_C_Bekki, manager.ConvertZeiId(date, SmartZeiKbn.KazeitaiouShiire, SmartZeiRate.Parcent10, 0m, kanjo(Karibarai), null).zeiKeisanKBN);
            Assert.Equal(ZeiKeisanKBN.ZID_C_Sotozei, manager.ConvertZeiId(date, SmartZeiKbn.KazeitaiouShiire, SmartZeiRate.Parcent10, 0m, kanjo(Shiire), null).zeiKeisanKBN);
            // A combination the ledger refuses is unknown.
            ledger.ValidZei = false;
            Assert.Equal(KazeiKBN.ZID_K_Fumei, manager.ConvertZeiId(date, SmartZeiKbn.KazeitaiouShiire, SmartZeiRate.Parcent10, 0m, kanjo(Shiire), null).zeiKBN.kazeiKBN);
        }

        [Fact]
        public void TaxAmountIsWorkedOutFromTheGrossOnlyWhenTheLineHasNone()
        {
            KamokuCache.Instance.Resync(ledger, KamokuCache.KamokuResyncTarget.Current, true);
            var manager = new SmartTaxInfoManager(ledger);
            var genkin = ledger.Current.First(k => k.dsGUID == Genkin);
            Func<decimal, decimal, int, double> tax = (amount, given, type) =>
                manager.AdjustZeiAmount(new DateTime(2024, 5, 1), new TorihikiMeisaiDataContract()
                {
                    KanjoId = Genkin.ToString(), Amount = amount, TaxAmount = given,
                    TaxType = type, TaxRateType = (int)SmartZeiRate.Parcent10,
                }, genkin, null);

            Assert.Equal(100.0, tax(1100m, 0m, (int)SmartZeiKbn.KazeiUriage));
            // 1000 * 10 / 110 = 90.9...; the account leaves rounding to the ledger's default (up).
            Assert.Equal(91.0, tax(1000m, 0m, (int)SmartZeiKbn.KazeiUriage));
            Assert.Equal(55.0, tax(1100m, 55m, (int)SmartZeiKbn.KazeiUriage));
            Assert.Equal(0.0, tax(1100m, 0m, (int)SmartZeiKbn.HikazeiUriage));
        }

        [Fact]
        public void FeedbackGoesUpWithServiceIdsAndTheServicesTaxCodes()
        {
            var kotei = new KoteiKanjoManager();
            kotei.SetupList(KoteiKamokuType.JigyoNushi_Kari, OwnerKari);
            var item = new FeedbackItem(new FeedbackRecord()
            {
                dsGUID = Guid.NewGuid(),
                torihikiDate = new DateTime(2024, 3, 5),
                tekiyo = "",
                debitKanjoId = Genkin, debitKazeiKBN = 2, debitJigyoKBN = 3, debitRateKBN = 4, debitAmount = 1100,
                creditKanjoId = OwnerKari, creditKazeiKBN = 1, creditAmount = 1100,
            });
            var dto = new FeedbackDto() { CompanyToken = ledger.Token, Items = new List<FeedbackItem>() { item } };

            kotei.SetFixedToKamokuList(dto);
            string json = Read(dto.Dump());

            Assert.Contains("\"dealing_date\":\"2024-03-05\"", json);
            Assert.Contains("\"dealing_summary\":null", json);
            Assert.Contains("{\"amount\":1100,\"debit_credit_flag\":1,\"hojo_id\":null,\"kanjo_id\":\"" + Genkin + "\",\"tax_rate_type\":4,\"tax_type\":6}", json);
            Assert.Contains("\"kanjo_id\":\"" + new Guid(StaticString.GUID_JigyoNushiKari) + "\",\"tax_rate_type\":0,\"tax_type\":1}", json);
            // A tax code the service has no match for is not sent.
            Assert.Throws<KeyNotFoundException>(() => new FeedbackItem(new FeedbackRecord() { debitKanjoId = Genkin, debitKazeiKBN = 2, debitRateKBN = 1 }));
        }

        [Fact]
        public void FeedbackIsNotCountedAsSentWhenThereIsNothing()
        {
            var workflow = new FeedbackWorkflow();

            Assert.False(workflow.Send(ledger));
            Assert.Equal(0, ledger.CounterCalls);
        }

        [Fact]
        public void ARelationRunSavesTheTwoTransactionsOfTheServiceAsEntriesInTheBookAfterTheBackup()
        {
            using (var smart = new SmartTestService())
            {
                var sale = Guid.NewGuid();
                var supplies = Guid.NewGuid();
                smart.Hold(
                    SmartTestService.Dealing(sale.ToString(), "2024-05-10", "商品売上", "1/現金/11000/0/0", "2/売上高/11000/2/4"),
                    SmartTestService.Dealing(supplies.ToString(), "2024-06-20", "文具", "1/消耗品費/3300/0/0", "2/現金/3300/0/0"));

                // The accounting program's call (desktop mode, import) stops at once: the workflow
                // holds its dialogs (WPF). Past it, the workflow hands the book's chart to the
                // communication center's operation (106), which stops at its waiting dialog (WPF).
                bool rerun;
                Assert.Contains("PresentationFramework", Record.Exception(() => new SmartRelation().Retrieve(IntPtr.Zero, IntPtr.Zero, (int)SmartRelationMode.SRM_Desktop,
                    (int)SmartSettingMode.SSM_Torihiki, (int)SmartPageId.SPI_None, "会計", true, false, out rerun)).Message);
                var manager = SmartTestService.Engine();
                var stopped = SmartTestService.ThroughCommunicationCenter(() => new Obtato.CommonApp.CCProxy.SmartOperation().Execute(IntPtr.Zero,
                    SmartTestService.Chart(manager), smart.Office, DesktopOption));
                Assert.Equal(Obtato.CommonApp.CCProxy.ResultType.Error, stopped.Result.ResultType);

                // Past the waiting dialog, the steps of its desktop thread; past the backup dialog,
                // its default (back up first), then the import.
                var received = ShiwakeRelationDataContract.FromFiles(new[] { Download(smart, manager) });
                var backup = new BackupViewModel().BackupModel;
                backup.Backup(IntPtr.Zero);
                manager = SmartTestService.Engine();
                RecieveDataValidator.Validate(manager, new KoteiKanjoManager(), received);
                var matching = new KamkuMatchingEngine();
                matching.Execute(manager, received);
                new SaveShiwakeManager(manager).Execute(received, matching.AdditionalKanjoList, matching.AdditionalHojoList,
                    new BumonMatchingEngine().SmartBumonToKaikeiBumonMap);

                var book = SmartBook.Load();
                Assert.Equal(new[] { sale, supplies }, book.Shiwake.Select(s => s.Row.Single().saasdata.guidTorihikiId));
                var entry = book.Shiwake[0].Row[0];
                Assert.Equal(new DateTime(2024, 5, 10), entry.TorihikiDate);
                Assert.Equal(new[] { 1, 3 }, new[] { entry.debitSide.kanjoId, entry.creditSide.kanjoId });
                // Sales at 10% tax included: 1,000 of the 11,000 is tax.
                Assert.Equal(new[] { 11000.0, 10000.0, 1000.0 }, new[] { entry.debitSide.amount, entry.creditSide.amount, entry.creditSide.zeiAmount });
                Assert.Equal(new[] { 4, 1 }, new[] { book.Shiwake[1].Row[0].debitSide.kanjoId, book.Shiwake[1].Row[0].creditSide.kanjoId });
                Assert.True(book.LastTorikomiDate > DateTime.Today);
                // The backup is the book as it was before the import.
                var copy = File.ReadAllText(Path.Combine(backup.BackupPath, backup.BackupName + ".xml"));
                Assert.Contains("<JigyoshoName>見本商店</JigyoshoName>", copy);
                Assert.DoesNotContain("SmartBookShiwake", copy);
                // The service sends them once.
                var state = StayDataState.NoneData;
                new ConnectSmartServer().RequestStayData(smart.AccessToken, smart.Office, "2024-01-01", "2024-12-31", ref state);
                Assert.Equal(StayDataState.NoneData, state);
            }
        }

        [Fact]
        public void FeedbackRecordedInTheBookIsSentUpAndReceivedByTheService()
        {
            using (var smart = new SmartTestService())
            {
                var corrected = Guid.NewGuid();
                var book = SmartBook.Load();
                book.Feedback.Add(new FeedbackRecord()
                {
                    dsGUID = corrected, torihikiDate = new DateTime(2024, 5, 10), tekiyo = "商品売上",
                    debitKanjoId = book.Kanjo.Single(k => k.name == "現金").dsGUID, debitKazeiKBN = 1, debitAmount = 11000,
                    creditKanjoId = book.Kanjo.Single(k => k.name == "売上高").dsGUID, creditKazeiKBN = 2, creditJigyoKBN = 3, creditRateKBN = 4, creditAmount = 11000,
                });
                book.Save();

                // The accounting program's call hands the files to the communication center, which
                // stops at its window (WPF): nothing counts as sent.
                SmartTestService.ThroughCommunicationCenter(() => { new SmartRelation().Feedback(IntPtr.Zero); return 0; });
                Assert.Equal(0, SmartBook.Load().FeedbackCounter);

                // Past that stop: the files queued for the signed-in user, which the message
                // center uploads.
                var files = FeedbackWorkflow.Dump(SmartTestService.Engine());
                var login = new GetLoginInfo().Execute(smart.Tokens).LoginInfo;
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obtato", "MessageCenter"));
                var queue = SmartFeedback.Load();
                try
                {
                    queue.UploadItem.Add(new UploadData()
                    {
                        UserId = login.UserId, JsonDataPath = files.KamokuPath, FeedbackPath = files.FeedbackPath, RulePath = files.RulePath,
                        JigyoshoToken = files.CompanyToken, Date = DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    });
                    SmartFeedback.Save(queue);
                    AppModel.Singleton.LoginInfoSet(login);
                    new FeedbackUploader().Execute(false);
                }
                finally
                {
                    AppModel.Singleton.LoginInfoSet(null);
                }

                var sent = Assert.Single(smart.Server.Smart.ReceivedFeedback(smart.Office.ToString()));
                Assert.Equal(corrected.ToString(), ((Dictionary<string, object>)sent)["dealing_id"]);
                Assert.Empty(SmartFeedback.Load().UploadItem.Where(u => u.FeedbackPath == files.FeedbackPath));
                Assert.False(File.Exists(files.FeedbackPath));
            }
        }

        /// <summary>The workflow's option for desktop mode: the fiscal year and the lock date of the book.</summary>
        private const string DesktopOption = "{\"smart_mode\":1,\"setting_mode\":0,\"page_id\":0,\"ban_dealing_max_date\":\"2024-03-31\","
            + "\"year_array\":[{\"beginning_date\":\"2024-01-01\",\"settlement_date\":\"2024-12-31\",\"year_label\":\"2024（令和06）年度\",\"working_year_flag\":true}]}";

        /// <summary>
        /// What the waiting workflow's desktop thread (018) does once its dialog is up, for the
        /// year: the chart goes up, the stay check, a polling key, the stay transactions asked for,
        /// polling, the download. Returns the received file.
        /// </summary>
        private static string Download(SmartTestService smart, ISmartManager manager)
        {
            var server = new ConnectSmartServer();
            Assert.False(server.InitialAccountingSetting(smart.AccessToken, DTSmartCommon.GetInitialAccountingSettingURL(), SmartTestService.Chart(manager), true).HasError);
            var state = StayDataState.NoneData;
            Assert.False(server.RequestStayData(smart.AccessToken, smart.Office, "2024-01-01", "2024-12-31", ref state).HasError);
            Assert.Equal(StayDataState.Dealings, state);
            var polling = new ConnectPollingServer();
            var key = JsonUtility.ToClassData<IssuePollingkeyResponse>(polling.IssuePollingkey(smart.AccessToken, "SMART", "1080").Body).Pollingkey;
            Assert.False(server.PostStayDealings(smart.AccessToken, smart.Office, key, "2024-01-01", "2024-12-31").HasError);
            Assert.Equal(1, JsonUtility.ToClassData<PollingResponse>(polling.Polling(key).Body).PollingStasus);
            return DTSmartCommon.ExtractZip(polling.Download(smart.AccessToken, key).Body);
        }

        private string Write(string json)
        {
            var path = Path.GetTempFileName();
            files.Add(path);
            File.WriteAllText(path, json);
            return path;
        }

        private string Read(string path)
        {
            files.Add(path);
            return File.ReadAllText(path, Encoding.UTF8);
        }

        private static string Dealing(string id)
        {
            return "{\"dealing_id\":\"" + id + "\",\"dealing_date\":\"2024-03-05\",\"dealing_summary\":\"s\",\"has_image\":false,"
                + "\"dealing_service_cooperation_id\":0,\"dealing_kind\":0,\"uncertain_dealing_flag\":false,\"dealing_error_kind\":0,"
                + "\"dealing_detail_array\":[{\"dealing_detail_id\":\"1\",\"debit_credit_flag\":1,\"display_order\":1,\"kanjo_id\":\"k\","
                + "\"kanjo_name\":\"n\",\"amount\":1100,\"tax_amount\":0,\"error_kind\":0}]}";
        }

        private static TorihikiDataContract Entry(string date, string kanjoId, string kanjoName)
        {
            var entry = new TorihikiDataContract()
            {
                DealinglId = Guid.NewGuid().ToString(),
                DealingDate = date,
                DealingSummary = "摘要",
                DealingKind = SmartDealingKind.SDK_Reasoning,
            };
            entry.DealingDetailArray.Add(new TorihikiMeisaiDataContract() { DebitCreditFlag = 1, KanjoId = kanjoId, KanjoName = kanjoName, Amount = 1100m });
            return entry;
        }

        private static ShiwakeRelationDataContract Received(params TorihikiDataContract[] entries)
        {
            var data = new ShiwakeRelationDataContract() { Result = new TorihikiDataResult() };
            data.Result.DealingArray.AddRange(entries);
            return data;
        }

        /// <summary>
        /// The accounting program's engine as far as these steps ask it: a company for 2024 with
        /// entries locked up to 3/31, approval in use, rounding up, 10% in force.
        /// </summary>
        private class Ledger : ISmartManager
        {
            public readonly Guid Token = Guid.NewGuid();
            public readonly string Name = "テスト商店";
            public readonly List<SmartKanjoRecord> Current = new List<SmartKanjoRecord>();
            public readonly List<SmartKamokuRecord> Appended = new List<SmartKamokuRecord>();
            public readonly List<FeedbackRecord> Feedback = new List<FeedbackRecord>();
            public readonly HashSet<Guid> Approved = new HashSet<Guid>();
            public bool UseShonin = true;
            public bool ValidZei = true;
            public int CounterCalls;

            public void Add(int id, Guid guid, string name, DC_Side dc, KamokuType type = KamokuType.Kamoku,
                KoteiKamokuType kotei = KoteiKamokuType.None, ZeiKeisanKBN zeiKeisan = ZeiKeisanKBN.ZID_C_None)
            {
                Current.Add(new SmartKanjoRecord()
                {
                    kanjoId = id, isKanjo = true, statusFlg = StatusFlg.Active, dsGUID = guid, type = (byte)type,
                    name = name, dcSide = (byte)dc, koteiKanjoId = (int)kotei, zeiKeisanKBN = (int)zeiKeisan,
                    roundMethod = (int)NUMROUND.RoundNothing, showFlg = true, hojoCollection = new HojoCollection(),
                });
            }

            public void Initialize() { }
            public void IsHojin(out bool value) { value = false; }
            public void IsIppan(out bool value) { value = true; }
            public void IsFudosan(out bool value) { value = false; }
            public void IsNogyo(out bool value) { value = false; }
            public void IsFudosanKengyo(out bool value) { value = false; }
            public void UseSeizoGenka(out bool value) { value = false; }
            public void GetJigyoshoName(out string value) { value = Name; }
            public void GetBOP(out DateTime value) { value = new DateTime(2024, 1, 1); }
            public void GetEOP(out DateTime value) { value = new DateTime(2024, 12, 31); }
            public void GetNendoCount(out int value) { value = 1; }
            public void GetBOPByIndex(int index, out DateTime value) { GetBOP(out value); }
            public void GetEOPByIndex(int index, out DateTime value) { GetEOP(out value); }
            public void IsCurrentNendo(int index, out bool value) { value = true; }
            public void GetHyojiNendo(int index, out DateTime value) { GetBOP(out value); }
            public void GetAffectableDealingDate(out DateTime value) { value = new DateTime(2024, 4, 1); }
            public void GetKaikeiGrade(out int value) { value = 1; }
            public void GetKaishaGUID(out Guid value) { value = Token; }
            public void IsDai6shu(out bool value) { value = false; }
            public void GetStartDateDai6Shu(out DateTime value) { value = DateTime.MinValue; }
            public void IsKazei(out bool value) { value = true; }
            public void IsKani(out bool value) { value = false; }
            public void GetKaniKazeiJigyoKBN(out int value) { value = 0; }
            public void GetRoundMethod(out int value) { value = (int)NUMROUND.RoundUp; }
            public void IsShiwakeInputRestricted(out bool value) { value = true; }
            public void GetShiwakeRestrictDate(out DateTime value) { value = new DateTime(2024, 3, 31); }
            public void GetLastTorikomiDate(out DateTime value) { value = new DateTime(1899, 12, 30); }
            public void SetLastTorikomiDate(DateTime value) { }
            public void QueryCurrentKanjo(object col, bool includeHistory) { Fill((IKanjoCollection)col); }
            public void QueryLatestKanjo(object col, bool includeHistory) { Fill((IKanjoCollection)col); }
            public void GetParentKamokuId(int type, out int value) { value = type * 100; }
            public void GetKaribaraiId(out int value) { value = 4; }
            public void GetKarikukeId(out int value) { value = 99; }
            public void QueryFeedbackData(object col) { Feedback.ForEach(((IFeedbackCollection)col).Add); }
            public void QueryShiwakeRuleData(object col) { }
            public void IncreaseCounters(bool bIncFeedbackCounter, bool bIncShwiakeRuleCounter) { CounterCalls++; }
            public void EntryShiwake(object col) { throw new NotSupportedException(); }
            public void ZeiFumeiCount(out int value) { value = 0; }
            public void IsValidZeiKBN(ZeiKBN zeiKBN, out bool value) { value = ValidZei; }
            public void GetZeiRate(DateTime date, out RateKBN rateKBN) { rateKBN = RateKBN.ZID_R_10Per; }
            public void IsUseShiwakeShonin(out bool value) { value = UseShonin; }
            public void IsShiwakeAdmitted(Guid torihikiId, out bool value) { value = Approved.Contains(torihikiId); }
            public void AppendKamoku(SmartKamokuRecord rec) { Appended.Add(rec); }
            public void RenewJigyoshoToken(Guid value) { }
            public void QueryCurrentBumon(object col) { }
            public void QueryLatestBumon(object col) { }
            public void AppendBumon(SmartBumonRecord rec) { }
            public void IsExtFusenSetteiAvailable(out bool value) { value = false; }
            public void IsExtFusenSuironAvailable(out bool value) { value = false; }
            public void GetZeiKeisanKBN(out ZeiKeisanKBN value) { value = ZeiKeisanKBN.ZID_C_Uchizei; }

            private void Fill(IKanjoCollection col)
            {
                Current.ForEach(col.Add);
            }
        }
    }
}
