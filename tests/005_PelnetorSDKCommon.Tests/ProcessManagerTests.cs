/*
 * Runs real shell scripts as child processes under ProcessManager and reads its behaviour back
 * from TestLogger lines. The tests cover restarts up to the attempt limit, logging of child output
 * and exit codes, no restart after exit code 0, refusal to start a missing file, a child flooding
 * its error stream, and Stop during the restart delay. The scripts use "/bin/sh" and
 * SetUnixFileMode, so the tests need a Unix host.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J13: the child-process supervisor.</summary>
public class ProcessManagerTests
{
    /// <summary>
    /// Writes the body under a shebang as child.sh in a fresh temp directory and gives the owner
    /// read, write and execute rights. It returns the directory, because ProcessManager takes the
    /// file name and the working directory separately.
    /// </summary>
    private static string Script(string body)
    {
        var dir = Directory.CreateTempSubdirectory("pm").FullName;
        var path = Path.Combine(dir, "child.sh");
        File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
        File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        return dir;
    }

    [Fact]
    public void FailingChild_IsRestartedUpToTheLimit_WithItsOutputLogged()
    {
        var logger = new TestLogger();
        var manager = new ProcessManager(logger, "child.sh", Script("echo output line\nsleep 0.2\nexit 3"), "evt",
            processRestartMaxAttempts: 2, restartDelay: 50);
        Assert.True(manager.Start());

        Assert.True(logger.WaitFor(l => l.Contains("restart limit reached"), 10000));
        Assert.Equal(3, logger.All.Count(l => l.StartsWith("Process Started")));
        // Standard output lines are logged wrapped in square brackets.
        Assert.Contains(logger.All, l => l.EndsWith("[output line]"));
        Assert.Contains(logger.All, l => l.Contains("exited with code [3]"));
    }

    [Fact]
    public void ChildThatExitsCleanly_IsNotRestarted_AndAMissingFileDoesNotStart()
    {
        var logger = new TestLogger();
        var manager = new ProcessManager(logger, "child.sh", Script("exit 0"), "evt", restartDelay: 50);
        Assert.True(manager.Start());
        Assert.True(logger.WaitFor(l => l.Contains("Stopping process...")));
        // 300 ms is well past the 50 ms restart delay, so any restart would already have logged a
        // second start.
        Thread.Sleep(300);
        Assert.Equal(1, logger.All.Count(l => l.StartsWith("Process Started")));

        // A file name that does not exist in the given directory makes Start return false.
        Assert.False(new ProcessManager(logger, "missing.sh", Path.GetTempPath(), "evt").Start());
    }

    [Fact]
    public void ChildWritingMuchToItsErrorStream_RunsToItsEnd_AndTheErrorTextIsNotLogged()
    {
        var logger = new TestLogger();
        // 200000 bytes of "e" go to standard error, more than a typical pipe buffer holds. The
        // child only reaches exit 0 if that stream is read, and none of the text may be logged.
        var manager = new ProcessManager(logger, "child.sh", Script("head -c 200000 /dev/zero | tr '\\0' e >&2\nexit 0"), "evt");
        Assert.True(manager.Start());
        try
        {
            Assert.True(logger.WaitFor(l => l.Contains("exited with code [0]"), 10000));
            Assert.DoesNotContain(logger.All, l => l.Contains("eeee"));
        }
        finally
        {
            manager.Stop();
        }
    }

    [Fact]
    public void StopWhileWaitingToRestart_StartsNoNewChild()
    {
        var logger = new TestLogger();
        // A one-second restart delay leaves time to call Stop after the exit and before the
        // restart.
        var manager = new ProcessManager(logger, "child.sh", Script("exit 3"), "evt", restartDelay: 1000);
        Assert.True(manager.Start());
        Assert.True(logger.WaitFor(l => l.Contains("exited with code [3]")));
        manager.Stop();
        // 1500 ms passes the restart delay, and still only the first start is logged.
        Thread.Sleep(1500);
        Assert.Equal(1, logger.All.Count(l => l.StartsWith("Process Started")));
    }
}
