/*
 * Starts the built program under mono as its own process, with a picture path as the only
 * argument. The test passes only if the process is still running after five seconds. If it ended
 * sooner, its standard error becomes the failure message.
 */
namespace Ouinkun.Tests
{
    using System.Diagnostics;
    using Xunit;

    public class CommandLineTests
    {
        [Fact]
        public void PictureNamedOnTheCommandLineOpens()
        {
            using (FormDriver d = new FormDriver())
            {
                string jpg = d.WritePicture(2000, 1200);
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(FrmMnt).Assembly.Location + "\" \"" + jpg + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                };
                using (Process program = Process.Start(start))
                {
                    bool ended = program.WaitForExit(5000);
                    if (!ended) program.Kill();
                    Assert.False(ended, ended ? program.StandardError.ReadToEnd() : "");
                }
            }
        }
    }
}
