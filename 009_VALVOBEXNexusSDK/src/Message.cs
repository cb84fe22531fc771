/*
 * Carries one command or reply: addressing and status values, plus a parameter array whose
 * positions follow the order of the AddParameter calls.
 */
using System;
namespace VALVOBEX.Nexus.SDK
{
	internal partial class Message
	{
		public short DeviceType;
		public short DeviceId;
		public short Function;
		public short SubFunction;
		public short Control;
		public short ReturnCode;
		public object[] Parameters;

		public void AddParameter(object parameter)
		{
			// Each call allocates an array one slot larger and copies the old entries into it.
			if(Parameters == null)
			{
				Parameters = new object[1];
				Parameters[0] = parameter;
			}
			else
			{
				object[] oldParameters = Parameters;
				Parameters = new object[oldParameters.Length + 1];
				System.Array.Copy(oldParameters, 0, Parameters, 0, oldParameters.Length);
				Parameters[oldParameters.Length] = parameter;
			}
		}
	}
}
