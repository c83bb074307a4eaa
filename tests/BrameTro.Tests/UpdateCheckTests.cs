/*
 * Runs the built BrameTro.exe under Mono against version rows seeded in Version_News, and checks
 * whether it launches the ShengJi updater, which prints a start line. Product is read from
 * Program.cs so the seeded rows match the name Program.Main asks for. Start reads the exe's
 * console output until the updater's name appears or time runs out.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace BrameTro.Tests
{
    public class UpdateCheckTests
    {
        /// <summary>src/BrameTro, reached from the test's output folder.</summary>
        static readonly string SrcDir = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/BrameTro"));

        /// <summary>The product name that Program.Main asks the server for, read from Program.cs.</summary>
        static readonly string Product = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(Path.Combine(SrcDir, "Program.cs")),
            "GetModelByProduct\\(\"([^\"]*)\"\\)").Groups[1].Value;

        /// <summary>Starts BrameTro.exe from its output folder and returns what it printed in the first seconds.</summary>
        static string Start()
        {
            // The trailing slash is trimmed so GetDirectoryName gives the parent folder. That
            // folder's name is the build configuration, reused to find the exe's bin folder.
            string testDir = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            string config = Path.GetFileName(Path.GetDirectoryName(testDir));
            string exeDir = Path.Combine(SrcDir, "bin", config, "net48");
            ProcessStartInfo info = new ProcessStartInfo("mono", "BrameTro.exe");
            info.WorkingDirectory = exeDir;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            // MONO_IOMAP=all makes Mono ignore case and separator differences in file paths.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            StringBuilder output = new StringBuilder();
            using (Process p = Process.Start(info))
            {
                p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                // Waits up to 40 × 200 ms = 8 s, stopping early once ShengJi shows up in the
                // output; a still-running app is then killed.
                for (int i = 0; i < 40 && !output.ToString().Contains("ShengJi"); i++)
                    System.Threading.Thread.Sleep(200);
                if (!p.HasExited) p.Kill();
            }
            lock (output) return output.ToString();
        }

        [Fact]
        public void StartsTheUpdaterOnlyWhenTheServerHasANewerVersion()
        {
            Db.Reset();
            Db.Exec("insert into Version_News(Product,Version) values(@p0,'0.9'),(@p0,'1.5')", Product);
            Assert.Contains("ShengJi.exe started", Start());
            // The first two rows stay in place, so the second run sees 0.9, 1.5 and 1.0 and is
            // expected not to start the updater.
            Db.Exec("insert into Version_News(Product,Version) values(@p0,'1.0')", Product);
            Assert.DoesNotContain("ShengJi", Start());
        }
    }
}
