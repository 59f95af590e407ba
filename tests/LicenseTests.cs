using System;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ValbeVan.Tests
{
    /// <summary>
    /// The licence commands against the licence service stand-in, which refuses every request.
    /// </summary>
    public class LicenseTests
    {
        [Fact]
        public void RefusedRegistrationKeepsNothing()
        {
            HttpListener service = null;
            try
            {
                // The console program's config points the licence service at this address.
                service = LicenceService.LicenceServiceStandIn.Start("http://localhost:8517/");
            }
            catch (Exception e) when (e is HttpListenerException || e is SocketException)
            {
                // A stand-in started by hand already answers there.
            }

            try
            {
                var update = ConsoleProgramTests.Run("license", "--update", "ABC-123");
                Assert.Equal(1, update.ExitCode);
                Assert.Equal("License registration failed: response code 403, The licence service refused the request. Contact support.", update.Output.Trim());

                Assert.Equal("No license is registered.", ConsoleProgramTests.Run("license", "--show").Output.Trim());
                Assert.Equal("No license is registered.", ConsoleProgramTests.Run("LICENSE", "-t").Output.Trim());

                var both = ConsoleProgramTests.Run("license", "--show", "--transfer");
                Assert.Equal(1, both.ExitCode);
                Assert.Equal("LICENSE command can only execute one option at a time.", both.Output.Trim());
            }
            finally
            {
                service?.Stop();
            }
        }
    }
}
