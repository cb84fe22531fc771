/*
 * A settable data holder for one part of a response: its items plus flags for the last part and
 * for truncated results.
 */
using System.Collections.Generic;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class MessageResponsePart<T> : IMessageResponsePart<T>
    {
        public IEnumerable<T> Items { get; set; }
        public bool LastItem { get; set; }
        public bool TruncatedResults { get; set; }
    }
}
