/*
 * Wraps a System.Diagnostics process: start info, start and kill, process id, exit state and code,
 * and reading of output lines delivered through an event.
 */
using System;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IProcessRunner
{
	event EventHandler Exited;

	event EventHandler<OutputDataEventArgs> OutputDataReceived;
	
	int ProcessId { get; }
	
	void Start();
	
	void BeginOutputReadLine();

	void CancelOutputRead();

	void Kill();

	System.Diagnostics.ProcessStartInfo StartInfo { get; set; }
	
	bool HasExited { get; }

	int ExitCode { get; }
}
