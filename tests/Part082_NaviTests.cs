using System;
using Microsoft.Win32;
using Obtato.CommonApp.Navi;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The navigation menus remember the last tab and the guide panel state under a HKCU key.
    /// </summary>
    public class Part082_NaviTests : IDisposable
    {
        private readonly string _key = @"Software\ObtatoTests\Part082\" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(_key, false);
        }

        [Fact]
        public void SelectedTabIsSavedAndReadBack()
        {
            Assert.Equal("", NaviAction.GetRegistrySelectTab(_key, ""));

            NaviAction.SetRegistrySelectTab(_key, "KYUYO");
            NaviAction.SetRegistrySelectTab(_key, "NENCHO");

            Assert.Equal("NENCHO", NaviAction.GetRegistrySelectTab(_key, ""));
        }

        [Fact]
        public void GuidePanelStateFallsBackToDefaultWhenStoredValueIsNotADword()
        {
            Assert.True(RegistryUtils.WriteRegistryKey<int>(_key, "ShowGuidePanel", 0));
            Assert.True(RegistryUtils.TryReadRegistryKey<int>(_key, "ShowGuidePanel", out int shown, 1));
            Assert.Equal(0, shown);

            RegistryUtils.WriteRegistryKey<string>(_key, "ShowGuidePanel", "0");
            Assert.False(RegistryUtils.TryReadRegistryKey<int>(_key, "ShowGuidePanel", out shown, 1));
            Assert.Equal(1, shown);

            Assert.False(RegistryUtils.TryReadRegistryKey<int>(null, "ShowGuidePanel", out shown, 1));
            Assert.False(RegistryUtils.WriteRegistryKey<int>(null, "ShowGuidePanel", 1));
        }
    }
}
