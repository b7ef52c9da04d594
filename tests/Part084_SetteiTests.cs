using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Xunit;

namespace Obtato.Tests
{
    // The income-tax settings module (part 084): its presenters over the models of part 068 and the
    // business service of part 002 in this process (tests/ShotokuTestData.cs: the office, the data
    // folder and the channels the models' proxies are swapped for). The module's views are WPF
    // controls and its Initialize names them, so the container gets the presenter as SetteiModule
    // registers it and a plain view.
    public class Part084_SetteiTests : IDisposable
    {
        private readonly ShotokuTestData office = new ShotokuTestData("part084");

        public void Dispose()
        {
            office.Dispose();
        }

        // A blue-return individual with general business for 2024, whose books hold two income
        // accounts (group: profit and loss 4, middle 10, small 10).
        private void Office()
        {
            office.Office(1, 1, "IsIppan", Account(501, "Uriage"), Account(502, "Zatsushunyu"));
        }

        // An account record as the accounting engine keeps it: ids at 0, the account flag at 8, the
        // account group at 34 and the name at 39.
        private static string Account(int id, string name)
        {
            var record = new byte[160];
            BitConverter.GetBytes(id).CopyTo(record, 0);
            record[8] = 1;
            record[35] = 4;
            record[36] = 10;
            record[37] = 10;
            System.Text.Encoding.ASCII.GetBytes(name).CopyTo(record, 39);
            return "Kamoku/" + id.ToString("D10") + "=" + Convert.ToBase64String(record);
        }

        // The container as the shell and SetteiModule leave it for the monthly-sales board: the
        // return of this year as the shell loaded it, its model (which the save's reload
        // recalculates) and the monthly-sales model.
        private IUnityContainer Shell()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<ITsukibetsuSetteiPresenter, TsukibetsuSetteiPresenter>();
            container.RegisterType<ITsukibetsuSetteiView, PlainView>();

            var settings = office.SettingsModel();
            var returnModel = new 所得税申告書_Model
            {
                JigyoshoAdp = ShotokuTestData.Service<IJigyoshoSetteiAdapterWrapper>(ServiceEndpoint.JigyoshosetteiService),
                申告設定_Model = settings,
                個人番号_Model = new ShotokuTestData.MyNumbers(settings),
            };
            container.RegisterInstance(returnModel);
            var sheet = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            sheet.申告書B = 申告書B.CreateDefault(JNendo.R06);
            container.RegisterInstance(sheet);

            var monthly = new 月別売上勘定科目設定_Model();
            typeof(月別売上勘定科目設定_Model).GetField("proxy", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(monthly, ShotokuTestData.Service<ITsukibetsuKamokuProxy>(ServiceEndpoint.TsukibetsuKamokuService));
            container.RegisterInstance(monthly);
            return container;
        }

        private sealed class PlainView : ITsukibetsuSetteiView
        {
            public void Initialize(ITsukibetsuSetteiPresenter presenter)
            {
            }
        }

        [Fact]
        public void MonthlySalesAccountChosenOnTheBoardIsSavedAndReadBack()
        {
            Office();
            var presenter = Shell().Resolve<ITsukibetsuSetteiPresenter>();
            presenter.LoadData("家事消費等");
            Assert.Equal(売り上げ種別.家事消費等, presenter.BindData.項目ID);
            Assert.Equal(new[] { 501, 502 }, presenter.BindData.月別勘定科目リスト.Select(k => k.Id));
            Assert.DoesNotContain(presenter.BindData.月別勘定科目リスト, k => k.選択状態);

            presenter.BindData.月別勘定科目リスト.Single(k => k.Id == 502).選択状態 = true;
            presenter.Save();

            // A new board, as the next opening builds it, reads the saved choice; the other
            // breakdown keeps none.
            var again = Shell().Resolve<ITsukibetsuSetteiPresenter>();
            again.LoadData("家事消費等");
            Assert.Equal(new[] { 502 }, again.BindData.月別勘定科目リスト.Where(k => k.選択状態).Select(k => k.Id));
            again.LoadData("雑収入");
            Assert.DoesNotContain(again.BindData.月別勘定科目リスト, k => k.選択状態);
        }

        // The basic-settings presenter loads its data through WPF's application resources when it
        // is built, so its period check runs on a presenter given only the display settings.
        [Fact]
        public void PeriodThatStartsAfterItEndsIsRefused()
        {
            var presenter = (KihonSetteiPresenter)FormatterServices.GetUninitializedObject(typeof(KihonSetteiPresenter));
            presenter.BindData_表示設定 = new 申告設定.表示設定_V2_0 { 会計期間_自 = new DateTime(2024, 12, 31), 会計期間_至 = new DateTime(2024, 1, 1) };
            Assert.True(presenter.HasError());

            presenter.BindData_表示設定.会計期間_自 = new DateTime(2024, 1, 1);
            presenter.BindData_表示設定.会計期間_至 = new DateTime(2024, 12, 31);
            Assert.False(presenter.HasError());
            // A period with no end is not checked.
            presenter.BindData_表示設定.会計期間_至 = null;
            Assert.False(presenter.HasError());
        }
    }
}
