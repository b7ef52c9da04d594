using System;
using System.IO;
using System.Runtime.CompilerServices;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Xunit;

namespace Obtato.Tests
{
    // The payroll adapters of part 062 as 024's KyuyoService calls them, over the engine stand-in
    // (stubs/ObtatoKyuyoSystemLogic), which starts from the hand-made data file shipped with it (a
    // company and employees 1 and 2) copied into a temp folder. A restart is the module's closing,
    // after which the engine reads its folder anew.
    public class Part062_BizAdapterTests : IDisposable
    {
        private readonly KyuyoTestData data = new KyuyoTestData("Part062");

        public Part062_BizAdapterTests()
        {
            data.CopyShipped();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        [Fact]
        public void TwoEmployeesRecordsSavedThroughTheAdaptersAreReadBackAfterARestart()
        {
            ZenshokuInfoContainerData zenshoku = ZenshokuAdapter.GetZenshokuInfoContainerData(1);
            zenshoku.EmployeeEntranceInfo.EntranceDate = new DateTime(2024, 4, 1);
            zenshoku.PreviousJobInfo.TotalPaymentAmount = 1200000m;
            ZenshokuAdapter.SetZenshokuInfoContainerData(ref zenshoku);
            KihaishoKojoShinkokushoContainerData kihaisho = HaigushaKojoShinkokushoContainerAdapter.GetContainerData(2024, 2);
            kihaisho.input.Has配偶者 = true;
            kihaisho.input.配偶者_所得入力.給与所得_収入 = 1030000m;
            HaigushaKojoShinkokushoContainerAdapter.SetContainerData(2024, ref kihaisho);
            var portal = new PortalEmployeeContainerData { EmployeeID = 2 };
            portal.NenchoStatus.Do年末調整を行う = false;
            PortalEmployeeAdapter.SetPortalEmployeeContainerData(2024, ref portal);

            ClosingAdapter.NenchoModuleClosing();

            ZenshokuInfoContainerData zenshokuRead = ZenshokuAdapter.GetZenshokuInfoContainerData(1);
            Assert.Equal(new DateTime(2024, 4, 1), zenshokuRead.EmployeeEntranceInfo.EntranceDate);
            Assert.Equal(1200000m, zenshokuRead.PreviousJobInfo.TotalPaymentAmount);
            KihaishoKojoShinkokushoContainerData kihaishoRead = HaigushaKojoShinkokushoContainerAdapter.GetContainerData(2024, 2);
            Assert.True(kihaishoRead.input.Has配偶者);
            Assert.Equal(1030000m, kihaishoRead.input.配偶者_所得入力.給与所得_収入);
            // Only the year-end flag goes into the employee table; the rest of employee 2 stays as held.
            Assert.False(PortalEmployeeAdapter.GetEmployeeNenchoStatusData(2024, 2).Do年末調整を行う);
            Assert.Equal("花子", PortalEmployeeAdapter.GetEmployeeBasicInfoData(2024, 2).名);
            Assert.True(PortalEmployeeAdapter.GetEmployeeNenchoStatusData(2024, 1).Do年末調整を行う);
        }

        [Fact]
        public void AnEmployeeIdTheStoreDoesNotHoldFailsAsTheAdapterSays()
        {
            SystemException read = Assert.Throws<SystemException>(() => PortalEmployeeAdapter.GetEmployeeBasicInfoData(2024, 99));
            Assert.Equal("DBの読み込みに失敗", read.Message);
            Assert.Contains("NO_DATA_EXCEPTION", read.InnerException.Message);

            var zenshoku = new ZenshokuInfoContainerData { EmployeeID = 99 };
            SystemException write = Assert.Throws<SystemException>(() => ZenshokuAdapter.SetZenshokuInfoContainerData(ref zenshoku));
            Assert.Equal("DBの書き込みに失敗", write.Message);
            Assert.Contains("NO_DATA_EXCEPTION", write.InnerException.Message);
        }
    }
}
