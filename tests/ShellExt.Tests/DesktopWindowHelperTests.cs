/*
 * Tests DesktopWindowHelper through one process-wide instance: how its ignore list merges two
 * settings files, how processes split between its two process lists, and that a second
 * construction fails. WriteSettings puts files beside the assembly, then the test clears
 * IgnoreProcList so its getter reloads them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ShellExt;
using Xunit;

namespace ShellExt.Tests
{
    public class DesktopWindowHelperTests
    {
        // 每个进程只有一个DesktopWindowHelper，测试共用它
        static DesktopWindowHelper Helper
        {
            // Instance is null until a helper has been built; since another construction is
            // expected to throw, new runs at most once per process.
            get { return DesktopWindowHelper.Instance ?? new DesktopWindowHelper(); }
        }

        /// <summary>
        /// Produces &lt;config&gt;&lt;ignoreproclist&gt;&lt;items&gt; with one &lt;item
        /// procname="..."/&gt; per name; with no names the items element is empty.
        /// </summary>
        static void WriteSettings(string file, params string[] procnames)
        {
            string items = "";
            foreach (string name in procnames)
            {
                items += "<item procname=\"" + name + "\" />";
            }
            string dir = Path.GetDirectoryName(typeof(DesktopWindowHelper).Assembly.Location);
            File.WriteAllText(Path.Combine(dir, file), "<config><ignoreproclist><items>" + items + "</items></ignoreproclist></config>");
        }

        [Fact]
        public void IgnoreProcListReadsCustomizedSettingsFirstThenNewClientSettings()
        {
            WriteSettings("ClientCustomizeInfo.xml", "custom", "both");
            WriteSettings("ClientSettings.xml", "both", "client");
            Helper.IgnoreProcList = null;

            // Expected order: the customize file's names first, then the client file's, with the
            // shared "both" kept once at its first position.
            Assert.Equal(new[] { "custom", "both", "client" }, Helper.IgnoreProcList);
        }

        [Fact]
        public void ChildStartedBetweenRefreshesIsAPlatformProcess()
        {
            int self = Process.GetCurrentProcess().Id;
            Helper.RefreshWindowsProcList();
            // The child starts after the WindowsProcList snapshot and before the PlatformProcList
            // one, so it is expected only in the latter.
            using (Process child = Process.Start("sleep", "30"))
            {
                try
                {
                    Helper.RefreshPlatformProcList();

                    Assert.Contains(child.Id, Helper.PlatformProcList);
                    Assert.DoesNotContain(child.Id, Helper.WindowsProcList);
                    Assert.Empty(Helper.PlatformProcList.Intersect(Helper.WindowsProcList));
                    Assert.DoesNotContain(self, Helper.PlatformProcList);
                    Assert.DoesNotContain(self, Helper.WindowsProcList);
                }
                finally
                {
                    // Runs even when an assertion fails, so the 30-second child does not outlive
                    // the test.
                    child.Kill();
                }
            }
        }

        [Fact]
        public void SecondHelperThrowsAndInstanceStaysTheFirst()
        {
            DesktopWindowHelper first = Helper;

            // Helper above has already ensured an instance exists, so this is a second
            // construction.
            Assert.Throws<InvalidOperationException>(() => new DesktopWindowHelper());
            Assert.Same(first, DesktopWindowHelper.Instance);
        }
    }
}
