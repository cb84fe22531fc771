/*
 * Runs one external program as a child process and restarts it when it exits with a nonzero code.
 * Start marks the manager as running and launches the child through an IProcessRunner. The
 * runner's output lines go to the logger, and its Exited event drives RestartProcess. Restarts
 * wait a fixed delay and are capped by a counter, which a check timer sets back to zero. Stop
 * clears the running flag first, then signals an event the child can wait on, polls for exit and
 * kills the child if it has not quit in time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using ITimer = Pelnetor.SDK.Common.Interfaces.ITimer;

namespace Pelnetor.SDK.Common.Core
{
    public class ProcessManager : IProcessManager, IProcess
    {
        public event EventHandler OnProcessStarted;

        private readonly IProcessRunner _processRunner;
        private readonly ILogger _logger;
        private readonly ProcessStartInfo _processInfo;
        private EventWaitHandle _eventWaitHandle;
        /// <summary>
        /// Set by Start; cleared by Stop, by a clean exit or by reaching the restart limit. The
        /// Exited path restarts only while this is true.
        /// </summary>
        private bool _running;

        private readonly string _processName;
        private readonly string _eventName;
        /// <summary>
        /// Counts restarts since the last reset: it rises on each exit seen while running and is
        /// zeroed by RestartCheckTimerHandler.
        /// </summary>
        private uint _processRestartCount;
        private readonly uint _processRestartMaxAttempts;
        private readonly uint _stopExitCount;
        private readonly int _restartDelay;
        private readonly string _arguments;
        private int _processId;
        private readonly int _restartCheckDelay;
        private readonly ITimer _restartCheckTimer;

        public ProcessManager(ILogger logger, string processName, string path, string eventName, string arguments = "",
                              string workingDirectory = "", uint processRestartMaxAttempts = 3, uint stopExitCount = 10,
                              int restartDelay = 5000, int restartCheckDelay = 10000, Dictionary<string, string> environment = null)
        {
            _logger = logger;
            _processName = processName;
            _arguments = arguments;
            // The file name is the process name in the path folder.
            _processInfo = new ProcessStartInfo(Path.Combine(path, _processName), arguments)
                           {
                               UseShellExecute = false,
                               CreateNoWindow = true,
                               RedirectStandardInput = true,
                               RedirectStandardOutput = true,
                               RedirectStandardError = true,
                               WindowStyle = ProcessWindowStyle.Hidden,
                               WorkingDirectory = workingDirectory,
                           };

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                _processInfo.LoadUserProfile = false;

            // Environment already holds a copy of the current process's variables, so Add throws
            // for a key that is already present there.
            if (environment != null)
                foreach (var variable in environment)
                    _processInfo.Environment.Add(variable.Key, variable.Value);

            // The runner's handlers are attached here, and Stop detaches the Exited one.
            _processRunner = new ProcessRunner { StartInfo = _processInfo };
            _processRunner.OutputDataReceived += ProcessRunnerOutputDataReceivedHandler;
            _processRunner.Exited += ProcessRunnerExitedHandler;
            _eventName = eventName;
            _processRestartMaxAttempts = processRestartMaxAttempts;
            _stopExitCount = stopExitCount;
            _restartDelay = restartDelay;
            _restartCheckDelay = restartCheckDelay;
            _restartCheckTimer = new GalvazaTimer(RestartCheckTimerHandler);
        }

        /// <summary>
        /// Constructor for unit tests
        /// </summary>
        internal ProcessManager(IProcessRunner processRunner , ILogger logger, string processName, string path, string eventName, string workingDirectory = "",
                              string arguments = "", uint processRestartMaxAttempts = 3, uint stopExitCount = 100,
                              int restartDelay = 5000, int restartCheckDelay = 10000) : this(logger, processName, path, eventName, arguments, workingDirectory, processRestartMaxAttempts, stopExitCount, restartDelay, restartCheckDelay)
        {
            _processRunner = processRunner;
            _processRunner.StartInfo = _processInfo;
            _processRunner.OutputDataReceived += ProcessRunnerOutputDataReceivedHandler;
            _processRunner.Exited += ProcessRunnerExitedHandler;
        }

        /// <summary>
        /// The running flag is set before launching, so an exit right after launch is already
        /// handled as a restart. The result is StartProcess's result.
        /// </summary>
        public bool Start()
        {
            _running = true;
            return StartProcess();
        }

        public void Stop()
        {
            // Calling Stop again, or after the manager stopped on its own, does nothing.
            if (!_running)
                return;

            _running = false;
            // The check timer is stopped before waiting, so a count reset cannot fire during
            // shutdown.
            _restartCheckTimer.Stop();

            _logger.Log($"Process stopping [{_processName}:{_processId}] [{_arguments}]...", this, LoggingLevel.Info);

            try
            {
                // The event asks the child to quit; it is named, so the child can open it, only on
                // Windows. The Exited handler has closed it if the child has already exited.
                _eventWaitHandle?.Set();
            }
            catch (ObjectDisposedException)
            {
            }

            // Polls every 500 ms up to _stopExitCount times. With the default of 10, that is about
            // five seconds before the child is killed.
            var count = 0;
            while (count < _stopExitCount && !_processRunner.HasExited)
            {
                Thread.Sleep(500);
                count++;
                _logger.Log($"Process Waiting for [{_processName}:{_processId}] [{_arguments}] to quit [{count}]...", this, LoggingLevel.Info);
            }

            // Detaching Exited means an exit reported later no longer reaches the handler for this
            // runner.
            if (_processRunner.HasExited)
            {
                _processRunner.Exited -= ProcessRunnerExitedHandler;
                return;
            }

            _logger.Log($"Process kill [{_processName}:{_processId}] [{_arguments}]...", this, LoggingLevel.Error);

            _processRunner?.Kill();

            _processRunner.Exited -= ProcessRunnerExitedHandler;
        }

        private bool StartProcess()
        {
            // Checked first, so a missing program is logged with its full path and returns false
            // without throwing.
            if (!File.Exists(_processInfo.FileName))
            {
                _logger.Log($"Process file not found [{_processName}:{_processId}] [{_arguments}].\r\nPath: [{_processInfo.FileName}]", this, LoggingLevel.Error);
                return false;
            }

            // Each launch gets a fresh manual-reset event, created unsignalled, after the old one
            // is closed. It is named only on Windows, and an unnamed event cannot be opened by the
            // child.
            _eventWaitHandle?.Close();
            _eventWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset, RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? _eventName : null);

            try
            {
                try
                {
                    // Ends any async read left from an earlier run, so BeginOutputReadLine can
                    // start a new one. With no read in progress this throws
                    // InvalidOperationException, which is ignored.
                    _processRunner.CancelOutputRead();
                }
                catch (InvalidOperationException)
                {
                }

                _processRunner.Start();

                // Kept for log messages. It holds the previous run's id if the runner could not
                // read the new one.
                _processId = _processRunner.ProcessId;

                _processRunner.BeginOutputReadLine();

                _logger.Log($"Process Started [{_processName}:{_processId}] [{_arguments}]", this, LoggingLevel.Info);
                // Raised after every successful launch, restarts included.
                OnProcessStarted?.Invoke(this, EventArgs.Empty);

                return true;
            }
            catch (Exception e)
            {
                // Any start failure is logged and reported as false, and no restart is scheduled
                // from here.
                _logger.Log($"Process Failed to start [{_processName}:{_processId}] [{_arguments}].\r\nPath: [{_processInfo.FileName}]\r\n{e.Message}", this, LoggingLevel.Error);
                return false;
            }
        }

        private void ProcessRunnerExitedHandler(object sender, EventArgs eventArgs)
        {
            _eventWaitHandle?.Close();

            // Exit code 0 makes RestartProcess end management; any other code leads to a restart.
            var exitString = _processRunner.ExitCode == 0 ? "Stopping process..." : "Restarting...";

            _logger.Log($"Process [{_processName}:{_processId}] exited with code [{_processRunner.ExitCode}] [{_arguments}]. {exitString}", this, LoggingLevel.Info);

            _processRunner.CancelOutputRead();

            // After Stop the flag is false, so an exit caused by Stop or Kill is not restarted.
            if (_running)
                RestartProcess();
        }

        private void ProcessRunnerOutputDataReceivedHandler(object sender, OutputDataEventArgs e)
        {
            _logger.Log($"Process [{_processId}] [{e.Data}]", this, LoggingLevel.Info);
        }

        private void RestartProcess()
        {
            if (!_running)
                return;

            // Counted before the checks. With the default limit of 3, the exits that bring the
            // count to 1, 2 and 3 are restarted; the fourth makes it 4 > 3 and stops management.
            _processRestartCount++;

            // A clean exit ends management without restarting, and a later Stop is then a no-op
            // because _running is false.
            if (_processRunner.ExitCode == 0)
            {
                _restartCheckTimer.Stop();
                _running = false;
                return;
            }

            if (_processRestartCount > _processRestartMaxAttempts)
            {
                _restartCheckTimer.Stop();
                _logger.Log($"Process restart limit reached [{_processName}:{_processId}] [{_arguments}] [{_processRestartCount}/{_processRestartMaxAttempts}]. Stopping", this, LoggingLevel.Info);
                _running = false;
                return;
            }

            // Runs on the thread that raised Exited and blocks it for _restartDelay ms, which is
            // 5000 by default.
            Thread.Sleep(_restartDelay);

            // Stop may have been called during the delay.
            if (!_running)
                return;

            _logger.Log($"Process restarting [{_processName}:{_processId}] [{_arguments}] [{_processRestartCount}/{_processRestartMaxAttempts}]", this, LoggingLevel.Info);
            // The result is not checked. If the launch fails, no Exited event follows, so no
            // further restart happens.
            StartProcess();

            // Starts the check timer with _restartCheckDelay, 10000 ms by default. When its
            // handler runs, the restart count goes back to zero, so only exits that come before
            // that add up toward the limit.
            _restartCheckTimer.Start(_restartCheckDelay, -1);
        }

        private void RestartCheckTimerHandler(object state)
        {
            _logger.Log($"Process reset restart count for [{_processName}:{_processId}] [{_arguments}]", this, LoggingLevel.Info);
            // Stopping the timer here makes the reset happen once per restart.
            _restartCheckTimer.Stop();
            _processRestartCount = 0;
        }
    }

}
