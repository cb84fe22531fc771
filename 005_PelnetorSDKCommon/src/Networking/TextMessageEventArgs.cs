/*
 * Holds a text message with the logging level it should be written at, Info unless given. It does
 * not derive from EventArgs.
 */
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Networking;

public class TextMessageEventArgs
{
    public string Message { get; private set; }
    public LoggingLevel MessageLogLevel { get; private set; }

    public TextMessageEventArgs(string message, LoggingLevel level = LoggingLevel.Info)
    {
        Message = message;
        MessageLogLevel = level;
    }
}
