using System;

namespace Pelnetor.Core.UI.Common.ViewModels
{
    /// <summary>
    /// A group that cameras are created in.
    /// </summary>
    public class CameraGroupViewModel
    {
        public Guid Id { get; set; }
    }
}
