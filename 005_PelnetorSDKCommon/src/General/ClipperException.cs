using System;

namespace Pelnetor.SDK.Common.General
{
    /// <summary>
    /// Represents exception types thrown from the Clipping library.
    /// </summary>
    internal class ClipperException : Exception
    {
        /// <summary>
        /// Carries only a message; there is no inner-exception constructor.
        /// </summary>
        public ClipperException(string description) : base(description)
        {
        }
    }
}
