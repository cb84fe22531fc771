using System;

namespace Pelnetor.Core.UI.Common.ViewModels
{
    /// <summary>
    /// What a camera is controlled through: the camera itself (direct) or a video management system.
    /// </summary>
    public class ControlTargetViewModel
    {
        public Guid Id { get; set; }

        public bool IsDirect { get; set; }
    }
}
