/*
 * Checks that SmartBrowserMui.GetString finds a known code among the assembly's strings and
 * returns the given default for an unknown code.
 */
using FenviRex.SmartBrowser.Mui;
using Xunit;

namespace FenviRex.Tests
{
    public class SmartBrowserMuiTests
    {
        [Fact]
        public void GetStringReadsTheAssemblysOwnStringsOrGivesTheDefault()
        {
            Assert.Equal("Connect from cloud", SmartBrowserMui.GetString("labelConnectFromCloud"));
            Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchCode", "fallback"));
        }
    }
}
