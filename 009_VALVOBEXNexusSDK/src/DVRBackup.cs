/*
 * Describes one backup entry as a set of settable properties: a numeric id, the source server by
 * id, name and address, the video and camera it covers, the covered time range and a path. Nothing
 * is checked or derived, and every setter stores its value as given.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
     public class DVRBackup
     {
         private int id;
         private string serverId;
         private string serverName;
         private string serverIp;
         private short videoId;
         private short cameraType;
         private short cameraId;
         private SDKTimeSpan timeSpan;
         private string path;


         public int Id
         {
             get { return id; }
             set { id = value; }
         }

         public string ServerId
         {
             get { return serverId; }
             set { serverId = value; }
         }

         public string ServerName
         {
             get { return serverName; }
             set { serverName = value; }
         }

         public string ServerIp
         {
             get { return serverIp; }
             set { serverIp = value; }
         }

         public short VideoId
         {
             get { return videoId; }
             set { videoId = value; }
         }

         public short CameraType
         {
             get { return cameraType; }
             set { cameraType = value; }
         }

         public short CameraId
         {
             get { return cameraId; }
             set { cameraId = value; }
         }

         /// <summary>
         /// Inside this class the simple name TimeSpan resolves to this property, so
         /// System.TimeSpan would need its full name here.
         /// </summary>
         public SDKTimeSpan TimeSpan
         {
             get { return timeSpan; }
             set { timeSpan = value; }
         }
         public string Path
         {
             get { return path; }
             set { path = value; }
         }

     }
}
