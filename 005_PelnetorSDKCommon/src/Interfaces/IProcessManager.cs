/*
 * A process that also raises OnProcessStarted through a plain EventHandler.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IProcessManager : IProcess
{
	event EventHandler OnProcessStarted;
}
