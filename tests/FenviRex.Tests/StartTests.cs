/*
 * Runs the console host's Main with Console.Out redirected into a buffer: an unknown command name
 * returns 2 and prints the valid names, while "Smart Browser" returns 0 after one licence refusal
 * dialog. The buffer is read only after the console is restored, so the output assertions cover
 * both runs.
 */
using System;
using System.IO;
using Xunit;

namespace FenviRex.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheHostStartsTheManifestsApplicationsAndRunsACommandToItsLicenceRefusal()
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.Equal(2, RevitHost.Program.Main(new[] { "Unknown" }));
                using (var closer = new DialogCloser())
                {
                    Assert.Equal(0, RevitHost.Program.Main(new[] { "Smart Browser" }));
                    Assert.Contains("You don't have a license for this feature.", Assert.Single(closer.Closed));
                }
            }
            finally
            {
                // Restored in finally so a failed assertion doesn't leave later tests writing into
                // this buffer.
                Console.SetOut(console);
            }

            var text = output.ToString();
            Assert.Contains("one of: \"Smart Select\", \"Smart Browser\"", text);
            // Under Mono the WPF panes can't be created: each application is reported and skipped.
            Assert.Contains("FenviRex Smart Select: failed to initialise and was skipped", text);
            Assert.Contains("FenviRex Smart Browser: failed to initialise and was skipped", text);
            Assert.Contains("Smart Browser: Succeeded", text);
        }
    }
}
