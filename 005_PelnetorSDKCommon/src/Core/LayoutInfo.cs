using System;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// Holds one layout XML per panel.
    /// </summary>
    public class LayoutInfo : Entity
    {
        /// <summary>
        /// Layout xml that is applied at the Live Panel
        /// </summary>
        public string LivePanelXml { get; set; }

        /// <summary>
        /// Layout xml that is applied at the Additional Panel
        /// </summary>
        public string AdditionalPanelXml { get; set; }
        public string LiveEditPanelXml { get; set; }
        public string PlaybackPanelXml { get; set; }

        public string AlarmPanelXml { get; set; }

        public string TopologyPanelXml { get; set; }

        /// <summary>
        /// Define if the layout is being applied at the Layout Control.
        /// Only one layout could be applied at the same time for the same Panel
        /// </summary>
        public bool IsApplied { get; set; }

        /// <summary>
        /// Every panel XML starts as an empty string rather than null, and a new layout starts not
        /// applied.
        /// </summary>
        public LayoutInfo()
        {
            AdditionalPanelXml = String.Empty;
            LivePanelXml = String.Empty;
            LiveEditPanelXml = String.Empty;
            PlaybackPanelXml = String.Empty;
            AlarmPanelXml = String.Empty;
            TopologyPanelXml = String.Empty;
            IsApplied = false;
        }
    }
}
