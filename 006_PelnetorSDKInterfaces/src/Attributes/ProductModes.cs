namespace Pelnetor.SDK.Interfaces.Attributes
{
   /// <summary>
   /// Unknown is zero, so an unassigned ProductModes field reads as Unknown.
   /// A second name follows the first name of its value, so ToString() returns the first name.
   /// </summary>
   public enum ProductModes
   {
      Unknown = 0,
      None = Unknown,
      Any = Unknown,
      AutoDetect = Unknown,
      Highways = 1,
      Portal = Highways,
      Compliance = Highways,
      EmailReplication = Highways,
      SpeedCheck = Highways,
      Traffic = Highways,
      Speeds = Highways,
      Security = 2,
      Overwatch = Security,
      IDS = Security,
      Safeguard = Security,
      ATC = Security,
      fSCS = Security,
      fDefender = Security,
      SingleComponent = 3,
      Message_Broker = 4,
      IMS = 5,
      IMS3D = 6,
      IMS3DHybrid = 7,
      Speed = 8,
      OperatorPosition = 9
   }
}
