/*
 * Records whether one video channel is recording, along with its recorded time spans. The list is
 * created empty in the constructor, but the public setter can replace it, even with null.
 */
using System.Collections.Generic;

namespace VALVOBEX.Nexus.SDK
{
     public class DVRClipChannel
     {
         private short videoId;
         private bool recording;
         private List<SDKTimeSpan> recordingTimeSpans;

         public DVRClipChannel()
         {
             this.recordingTimeSpans = new List<SDKTimeSpan>();
         }

         public short VideoId
         {
             get { return videoId; }
             set { videoId = value; }
         }


         public bool Recording
         {
             get { return recording; }
             set { recording = value; }
         }

         public List<SDKTimeSpan> RecordingTimeSpans
         {
             get { return recordingTimeSpans; }
             set { recordingTimeSpans = value; }
         }
     }
}
