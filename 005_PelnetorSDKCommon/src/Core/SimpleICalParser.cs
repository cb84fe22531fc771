/*
 * Reads an iCalendar stream line by line and returns the summary and start date of each event,
 * skipping events dated before ignoreTime. Any exception, such as a malformed date, is logged and
 * makes the method return null. The reader disposes the stream either way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public static class SimpleICalParser
    {
        public static List<Tuple<string, DateTime>> GetEvents(ILogger logger, Stream stream, DateTime ignoreTime)
        {
            try
            {
                var events = new List<Tuple<string, DateTime>>();
                var name = "";
                DateTime eventTime = DateTime.MinValue;

                using (StreamReader sr = new StreamReader(stream))
                {
                    // Only the first ':' is meaningful, so Split cuts at that one only and a SUMMARY
                    // containing ':' is kept whole.
                    var parts = sr.ReadLine()?.Split(new[] { ':' }, 2);
                    // EndOfStream is checked before the line already read is handled, so the
                    // stream's last line is read but not handled. In a calendar that line is
                    // normally END:VCALENDAR.
                    while (!sr.EndOfStream && parts != null)
                    {
                        // BEGIN:VEVENT clears the state, so fields of one event never carry into
                        // the next.
                        if (parts[0] == "BEGIN" && parts[1] == "VEVENT")
                        {
                            name = string.Empty;
                            eventTime = DateTime.MinValue;
                        }
                        else if (parts[0] == "DTSTART;VALUE=DATE")
                        {
                            // Only the all-day form DTSTART;VALUE=DATE matches. Its eight-digit
                            // YYYYMMDD value is cut at 0-4, 4-6 and 6-8. A DTSTART with a time or
                            // TZID does not match, so that event keeps MinValue and is dropped.
                            var year = int.Parse(parts[1].Substring(0, 4));
                            var month = int.Parse(parts[1].Substring(4, 2));
                            var day = int.Parse(parts[1].Substring(6, 2));

                            eventTime = new DateTime(year, month, day);

                            // An early event is cleared. A SUMMARY read after this still leaves
                            // eventTime at MinValue, so the event is dropped whatever the line
                            // order.
                            if (eventTime < ignoreTime)
                            {
                                name = string.Empty;
                                eventTime = DateTime.MinValue;
                            }
                        }
                        else if (parts[0] == "SUMMARY")
                        {
                            name = parts[1];
                        }
                        else if (parts[0] == "END" && parts[1] == "VEVENT")
                        {
                            // Only events with both a summary and an accepted start date are
                            // added.
                            if (!string.IsNullOrEmpty(name) && eventTime != DateTime.MinValue) 
                                events.Add(new Tuple<string, DateTime>(name, eventTime));
                        }

                        parts = sr.ReadLine()?.Split(new[] { ':' }, 2);
                    }
                }

                return events;
            }
            catch (Exception e)
            {
                logger.Log($"Failed to parse iCal data [{e.Message}]", typeof(SimpleICalParser), LoggingLevel.Error);
            }

            return null;
        }
    }
}
