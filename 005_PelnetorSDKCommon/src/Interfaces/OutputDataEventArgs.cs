/*
 * Event arguments carrying one string of output data, set at construction.
 */
using System;

namespace Pelnetor.SDK.Common.Interfaces
{
  public class OutputDataEventArgs : EventArgs
  {
    public string Data { get; private set; }

    public OutputDataEventArgs(string data)
    {
      Data = data;
    }
  }
}
