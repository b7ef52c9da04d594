using System;
using System.Reflection;
using Obtato.Kaikei.Guide;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The guide windows' help links: every address a link opens is read from the assembly's
    /// embedded resources under the name the windows look it up by.
    /// </summary>
    public class Part086_GuideTests
    {
        [Fact]
        public void EachHelpLinkResolvesToAWebAddress()
        {
            var resources = typeof(InvoiceGuide).Assembly.GetType("Obtato.Kaikei.Guide.Properties.Resources");
            foreach (var name in new[] { "InvoiceDescriptionURL", "SmartShohyoKanriDescriptionURL", "KazeiDescriptionURL",
                                         "ShogakuTokureiDescriptionURL", "MyNumberDescriptionURL", "MyNumberFAQURL" })
            {
                var url = (string)resources.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

                Assert.True(Uri.IsWellFormedUriString(url, UriKind.Absolute), name);
                Assert.StartsWith("https://", url);
            }
        }
    }
}
