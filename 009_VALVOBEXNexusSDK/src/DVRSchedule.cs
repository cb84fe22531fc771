/*
 * Wraps a list of ScheduleData entries. The list starts empty, and the public setter can replace
 * it, even with null.
 */
using System.Collections.Generic;

namespace VALVOBEX.Nexus.SDK
{
    public class DVRSchedule
    {
        private List<ScheduleData> dvrScheduleData;

        public DVRSchedule()
        {
            this.dvrScheduleData = new List<ScheduleData>();
        }

        public List<ScheduleData> DVRScheduleData
        {
            get { return this.dvrScheduleData; }
            set { this.dvrScheduleData = value; }
        }
     
    }
}
