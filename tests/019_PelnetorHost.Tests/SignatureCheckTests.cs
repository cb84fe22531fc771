using System;
using System.Diagnostics;
using System.IO;

namespace Pelnetor.Host.Tests
{
    public class SignatureCheckTests
    {
        /// <summary>
        /// The host's copy beside the tests is not signed: loading the plug-ins ends it with exit 2.
        /// </summary>
        [Fact]
        public void UnsignedHost_EndsWithExitCode2()
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Pelnetor.Host.dll"));
            start.ArgumentList.Add("radar-settings");
            start.ArgumentList.Add("HDR100");
            using var host = Process.Start(start);
            var output = host.StandardOutput.ReadToEndAsync();
            Assert.True(host.WaitForExit(60000));
            Assert.Equal(2, host.ExitCode);
            Assert.Contains("Digital signature bad", output.Result);
        }
    }
}
