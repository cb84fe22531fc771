/*
 * Event data carrying the source of a client I/O error and its message, both fixed at
 * construction.
 */
using System;

namespace Pelnetor.SDK.Common.Networking;

public class ClientIOErrorEventArgs : EventArgs
{
    public string Source { get; private set; }
    public string ErrMessage { get; private set; }
    public ClientIOErrorEventArgs(string source, string err)
    {
        Source = source;
        ErrMessage = err;
    }
}
