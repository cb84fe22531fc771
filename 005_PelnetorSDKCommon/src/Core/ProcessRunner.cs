/*
 * Wraps one System.Diagnostics.Process behind IProcessRunner and forwards its Exited event and
 * each output line as events. The same Process object is reused for every Start.
 * EnableRaisingEvents is set so that Exited is raised at all.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    [ExcludeFromCodeCoverage]
    public class ProcessRunner : IProcessRunner
    {
        private readonly Process _process;
        public event EventHandler Exited;
        public event EventHandler<OutputDataEventArgs> OutputDataReceived;

        public int ProcessId { get; private set; }

        public ProcessRunner()
        {
            _process = new Process { EnableRaisingEvents = true };
            _process.Exited += (sender, args) => Exited?.Invoke(sender, args);
            // Only standard output lines are forwarded. Data is null when the stream ends and is
            // passed on as is.
            _process.OutputDataReceived += (sender, args) => OutputDataReceived?.Invoke(sender, new OutputDataEventArgs(args.Data));
        }

        public void Start()
        {
            _process.Start();

            try
            {
                // If Id cannot be read, the property keeps its earlier value, which is 0 before
                // the first run.
                ProcessId = _process.Id;
            }
            catch (InvalidOperationException)
            {
                // Ignored
            }
        }

        public void BeginOutputReadLine()
        {
            _process.BeginOutputReadLine();
            // The error stream is read and dropped, so a child that writes much to it never blocks.
            _process.BeginErrorReadLine();
        }

        public void CancelOutputRead()
        {
            _process.CancelOutputRead();
            _process.CancelErrorRead();
        }

        public void Kill()
        {
            _process.Kill();
        }

        public ProcessStartInfo StartInfo
        {
            get => _process.StartInfo;
            set => _process.StartInfo = value;
        }

        public bool HasExited
        {
            get
            {
                // Process.HasExited throws InvalidOperationException when no process is
                // associated, such as before Start. That case reads as exited, so a wait loop on
                // it ends at once.
                try
                {
                    return _process.HasExited;
                }
                catch (InvalidOperationException)
                {
                    return true;
                }
            }
        }

        public int ExitCode => _process.ExitCode;
    }
}
