/*
 * Holds a start and end DateTime and reports TimeSpan as End minus Start, which is negative when
 * End is earlier.
 */
using System;
namespace VALVOBEX.Nexus.SDK {
	public class SDKTimeSpan {
		private DateTime start;
		private DateTime end;
		public SDKTimeSpan() {
		}
		public SDKTimeSpan(DateTime start, DateTime end) {
			Start = start;
			End = end;
		}
		public DateTime Start {
			get {
				return start;
			}
			set {
				start = value;
			}
		}
		public DateTime End {
			get {
				return end;
			}
			set {
				end = value;
			}
		}

		public TimeSpan TimeSpan {
			get {
				return end.Subtract(start);
			}
		}
	}
} //namespace
