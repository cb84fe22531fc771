using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Schedules
{
    /// <summary>
    /// Provides a restriction based on its TaskSchedule members
    /// </summary>
    public class DateTimeRestriction : IDateTimeRestriction, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the DateTimeRestriction class.
        /// </summary>
        public DateTimeRestriction()
        {
            Schedules = new List<ITaskSchedule>();
        }

        /// <summary>
        /// Gets/sets the schedules that apply to this object
        /// </summary>
        public List<ITaskSchedule> Schedules { get; set; }

        /// <summary>
        /// Returns true if any ENABLED schedule is LIVE or there are no schedules, otherwise false
        /// </summary>
        /// <param name="time">Date and time to check</param>
        /// <param name="coordinate">Location to check sun events at</param>
        /// <returns>True if the schedule is active</returns>
        public bool CheckSchedules(DateTime time, IGeoCoordinate coordinate)
        {
            // A null list means the restriction is never active, while an empty list means it is
            // always active.
            if (Schedules != null)
            {
                if (Schedules.Any())
                {
                    // Disabled schedules are filtered out, so a list where no schedule is enabled
                    // gives false.
                    return Schedules.Where(s => s.Enabled)
                        .Any(es => es.IsLive(time, coordinate));
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns>Clone of this object.</returns>
        public object Clone()
        {
            var c = (DateTimeRestriction)MemberwiseClone();

            // Schedules are cloned one by one so the copy can be edited on its own. Each entry
            // must be a TaskSchedule or the cast throws.
            c.Schedules = Schedules == null ? null : new List<ITaskSchedule>();
            foreach (var schedule in Schedules ?? Enumerable.Empty<ITaskSchedule>())
                c.Schedules.Add(((TaskSchedule)schedule).Clone() as ITaskSchedule);

            return c;
        }
    }
}
