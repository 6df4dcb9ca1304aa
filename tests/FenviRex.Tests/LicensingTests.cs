/*
 * Drives the licence gates, which refuse here, with a DialogCloser that closes every window they
 * open and records its text. The first test expects four gate calls to give four windows, all
 * carrying the no-licence warning, without running the tool. The second expects other exceptions
 * to reach a dialog carrying their message, and null delegates to open nothing. The third reads a
 * distributor configuration and keeps duplicate keys in file order.
 */
using System;
using System.IO;
using System.Linq;
using FenviRex.Licensing;
using FenviRex.Utilities.AppDomainUtils;
using Xunit;

namespace FenviRex.Tests
{
    public class LicensingTests
    {
        private const string Warning = "You don't have a license for this feature.";

        [Fact]
        public void EveryGateRefusesWithTheNoLicenceWarningAndNeverStartsTheTool()
        {
            bool started = false;
            using (var closer = new DialogCloser())
            {
                LicencingValidation.StartIfValid(() => started = true, Licenses.CheckForSmartBrowserLicense);
                // The check throws before started is set, so the rest of the lambda never runs.
                Licenses.LaunchProtectedTool(() => { Licenses.CheckForBimTreeLicense(); started = true; });
                // The lambda would give true only if the check passed; the function gives false
                // instead.
                Assert.False(Licenses.LaunchProtectedToolFunction(() => { Licenses.CheckForSmartSelectLicense(); return started = true; }));
                Assert.False(Licenses.IsSpLicenceValid(Licenses.CheckForSmartSelectLicense));

                Assert.False(started);
                // One window for each of the four gate calls above.
                Assert.Equal(4, closer.Closed.Count);
                Assert.All(closer.Closed, text => Assert.Contains(Warning, text));
            }
        }

        [Fact]
        public void OtherFailuresReachTheErrorDialogAndNullDelegatesReturnQuietly()
        {
            using (var closer = new DialogCloser())
            {
                Licenses.LaunchProtectedTool(() => throw new InvalidOperationException("tool failed"));
                Assert.False(Licenses.LaunchProtectedToolFunction(() => throw new InvalidOperationException("function failed")));
                LicencingValidation.StartIfValid(() => { }, () => throw new InvalidOperationException("check failed"));
                Assert.Equal(3, closer.Closed.Count);
                Assert.Contains("tool failed", closer.Closed[0]);
                Assert.Contains("function failed", closer.Closed[1]);
                Assert.Contains("check failed", closer.Closed[2]);

                Licenses.LaunchProtectedTool(null);
                Assert.False(Licenses.LaunchProtectedToolFunction(null));
                Assert.False(Licenses.IsSpLicenceValid(null));
                // Still three: the calls with null opened no window.
                Assert.Equal(3, closer.Closed.Count);
            }
        }

        [Fact]
        public void TheDistributorConfigurationKeepsEveryEntryInFileOrder()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Key b appears twice; a keyed dictionary would have merged the two.
                File.WriteAllText(path, "<configuration><appSettings><add key=\"b\" value=\"1\"/><add key=\"a\" value=\"2\"/><add key=\"b\" value=\"3\"/></appSettings></configuration>");
                var configuration = (DistributorConfiguration)ApplicationData.DeserializeXmlFromPath(typeof(DistributorConfiguration), path);
                Assert.Equal(new[] { "b=1", "a=2", "b=3" }, configuration.AppSettings.Adds.Select(a => a.Key + "=" + a.Value));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
