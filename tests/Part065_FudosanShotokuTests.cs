using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku;
using Xunit;

namespace Obtato.Tests
{
    // The real-estate income breakdown board (part 065) that the statement pages open: its presenter
    // as FudosanShotokuModule registers it, over the business service of part 002 (its facade over
    // the 102 adapters, data folder from OBTATO_SHOTOKU_DATA_FOLDER), and the return model the shell
    // registers, holding the white real-estate statement's model. The board and its entry dialog are
    // WPF, and the service wrapper and the models' proxies block WPF's dispatcher, which Mono lacks:
    // so the board gets a plain view, the wrapper's and proxies' calls go to the service class in
    // this process (the channel of tests/ShotokuTestData.cs), and the entry dialog is its presenter
    // with the user's typing, closing with OK only when the checks its OK button runs pass (else the
    // user cancels).
    public class Part065_FudosanShotokuTests : IDisposable
    {
        private readonly ShotokuTestData office = new ShotokuTestData("part065");
        private 所得税申告書 sheet;

        // A white-return individual who lets real estate, for 2024.
        private void Office()
        {
            office.Office(2, 2, "IsFudosan");
        }

        public void Dispose()
        {
            office.Dispose();
        }

        // The container as the shell and the module leave it: the return being edited and its model
        // (here the white real-estate statement's), and the board's presenter.
        private IUnityContainer Shell()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IFudosanShotokuUchiwakePresenter, Board>();
            container.RegisterType<IFudosanShotokuUchiwakeView, PlainView>();

            var statement = new 収支内訳書_不動産所得用_Model(office.Adapters);
            typeof(KessanshoModelBase).GetField("proxy", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(statement, ShotokuTestData.Service<IKessanshoServiceProxy>(ServiceEndpoint.KessanshoServicce_ShiroFudosan));
            var settings = office.SettingsModel();
            var returnModel = new 所得税申告書_Model
            {
                JigyoshoAdp = office.Adapters.JigyoshoAdp,
                申告設定_Model = settings,
                個人番号_Model = new ShotokuTestData.MyNumbers(settings),
            };
            returnModel.Models.Add(statement);
            container.RegisterInstance(returnModel);
            var data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            data.申告書B = 申告書B.CreateDefault(JNendo.R06);
            container.RegisterInstance(data);
            sheet = data;
            return container;
        }

        // Opening the board as PagePresenter.ShowFudosanShotokuUchiwakeBoard does.
        private static Board Open(IUnityContainer container)
        {
            var presenter = container.Resolve<IFudosanShotokuUchiwakePresenter>();
            presenter.View.Initialize(presenter);
            return (Board)presenter;
        }

        private static Action<FudousanDataContract> Property(string name, double month, double year, int kind, double? reikin, double? other, double? deposit)
        {
            return r =>
            {
                r.bukkenName = name;
                r.kind = "アパート";
                r.youto = "住宅用";
                r.shozaichi = "東京都千代田区1-1";
                r.jusho = "東京都港区2-2";
                r.name = "賃借人" + name;
                r.start = new DateTime(2023, 4, 1);
                r.end = new DateTime(2025, 3, 31);
                r.monthAmount = month;
                r.yearAmount = year;
                r.yachinKBN = kind;
                r.yachinAmount = reikin;
                r.kakikaeAmount = other;
                r.hoshoAmount = deposit;
            };
        }

        [Fact]
        public void PropertiesEnteredOnTheBoardMakeTheStatementsIncomeBreakdownAndTotals()
        {
            Office();
            var container = Shell();
            var board = Open(container);

            board.Typing = Property("アパートA", 60000, 720000, 3, 120000, null, 240000);
            board.New(null);
            board.Typing = Property("駐車場B", 12000, 144000, 2, 24000, 10000, null);
            board.New(null);
            // A contract that ends before it starts is refused, and the board gets no row for it.
            board.Typing = r => { Property("倉庫C", 30000, 360000, 1, null, null, null)(r); r.end = new DateTime(2023, 3, 31); };
            board.New(null);
            Assert.Equal(2, board.DataSource.Count);
            Assert.True(board.IsChangeData);

            // Closing with the changes reflected writes the rows and recalculates the return.
            board.Close();

            var page1 = sheet.収支内訳書_不動産所得用.Page1[0];
            Assert.Equal(864000m, page1.年額_計);
            Assert.Equal(144000m, page1.礼金_計);
            Assert.Equal(10000m, page1.その他_計);
            var lines = page1.不動産所得収入内訳.Where(l => l.年額 != null).ToList();
            Assert.Equal(new[] { 720000m, 144000m }, lines.Select(l => (decimal)l.年額));
            Assert.Equal(new[] { 240000m, 0m }, lines.Select(l => l.保証金 == null ? 0m : (decimal)l.保証金));

            // The board opened again lists what was saved, in the order entered.
            var again = Open(container);
            Assert.Equal(new[] { "アパートA", "駐車場B" }, again.DataSource.Table.Select("", "order").Select(r => (string)r["bukkenName"]));
        }

        [Fact]
        public void EditsAndDeletesReachTheServiceOnlyWhenTheBoardCloses()
        {
            Office();
            var container = Shell();
            var board = Open(container);
            board.Typing = Property("アパートA", 60000, 720000, 3, null, null, null);
            board.New(null);
            board.Typing = Property("駐車場B", 12000, 144000, 3, null, null, null);
            board.New(null);
            board.Close();

            board = Open(container);
            var rows = board.DataSource.Table.Rows.Cast<DataRow>().OrderBy(r => (int)r["order"]).ToList();
            board.Typing = r => r.yearAmount = 600000;
            board.Edit(rows[0]);
            board.Delete(new List<DataRow> { rows[1] });
            // A row added and deleted before closing is never sent.
            board.Typing = Property("倉庫C", 30000, 360000, 3, null, null, null);
            board.New(null);
            board.Delete(new List<DataRow> { board.DataSource.Table.Rows.Cast<DataRow>().Single(r => (string)r["bukkenName"] == "倉庫C") });
            // An edit whose check fails is cancelled and leaves the row as it was.
            board.Typing = r => r.bukkenName = "";
            board.Edit(rows[0]);
            Assert.Equal("アパートA", rows[0]["bukkenName"]);
            Assert.Equal(2, Open(container).DataSource.Count);

            board.Close();

            var saved = Open(container).DataSource.Table.Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { "アパートA" }, saved.Select(r => (string)r["bukkenName"]));
            Assert.Equal(600000.0, saved[0]["yearAmount"]);
            Assert.Equal(600000m, sheet.収支内訳書_不動産所得用.Page1[0].年額_計);
        }

        [Fact]
        public void TheEntryDialogRefusesAMissingNameOrAddressAndAContractEndingBeforeItStarts()
        {
            var dialog = new FudosanShotokuUchiwakeDialogPresenter(new UnityContainer(), new EventAggregator(), null);
            Assert.False(dialog.ValidateBukkenName);

            dialog.Record = new FudousanDataContract { bukkenName = "アパートA", shozaichi = "東京都千代田区1-1", start = new DateTime(2024, 4, 1), end = new DateTime(2024, 4, 1) };
            Assert.True(dialog.ValidateBukkenName);
            Assert.True(dialog.ValidateDate);
            // The tenant's address is needed unless it is the property's own.
            Assert.False(dialog.ValidateJusho);
            dialog.Record.isEqualShozaichi = true;
            Assert.True(dialog.ValidateJusho);

            dialog.Record.end = new DateTime(2024, 3, 31);
            Assert.False(dialog.ValidateDate);
            // A contract with no end is not checked.
            dialog.Record.end = null;
            Assert.True(dialog.ValidateDate);
        }

        // The board's presenter with the service wrapper's calls in this process and its entry
        // dialog run without its window.
        internal sealed class Board : FudosanShotokuUchiwakePresenter
        {
            private readonly IUnityContainer container;
            private readonly IEventAggregator events;

            public Board(IUnityContainer container, IEventAggregator eventAggregator, IFudosanShotokuUchiwakeView view)
                : base(container, eventAggregator, view)
            {
                this.container = container;
                this.events = eventAggregator;
            }

            public Action<FudousanDataContract> Typing { get; set; }

            protected override void CreateFudosanShotokuAdapter()
            {
                _adapter = new ServiceAdapter();
            }

            public override bool? ShowDialog(FudousanDataContract record, bool isAppend)
            {
                var dialog = new FudosanShotokuUchiwakeDialogPresenter(container, events, null) { Record = record };
                Typing(dialog.Record);
                return dialog.ValidateBukkenName && dialog.ValidateShozaichi && dialog.ValidateJusho && dialog.ValidateName && dialog.ValidateDate;
            }
        }

        // FudosanShotokuAdapterWrapper's calls, each the service operation it calls.
        private sealed class ServiceAdapter : IFudosanShotokuAdapterWrapper
        {
            private readonly IFudosanShotokuService service = ShotokuTestData.Service<IFudosanShotokuService>(ServiceEndpoint.FudosanShotokuService);

            public IDictionary<int, FudousanDataContract> QueryDic() { return service.Query(); }
            public FudousanDataContract[] Query() { return service.Query().Values.ToArray(); }
            public bool Modify(FudousanDataContract rec) { return service.Modify(rec); }
            public bool Append(FudousanDataContract rec) { return service.Append(rec); }
            public bool Delete(int id) { return service.Delete(id); }
            public bool ModifyOrder(FudousanDataContract rec) { return service.ModifyOrder(rec); }
            public void ReloadCache() { service.ReloadCache(); }
            public FudousanDataContract GetTotal() { return service.GetTotal(); }
            public void Dispose() { }
        }

        private sealed class PlainView : IFudosanShotokuUchiwakeView
        {
            public DataView DataSource { get; set; }

            public void Initialize(IFudosanShotokuUchiwakePresenter presenter)
            {
            }

            public void BringLastRecordIntoView()
            {
            }

            public void ReflectItemSelection()
            {
            }
        }
    }
}
