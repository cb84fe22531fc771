using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;

namespace VALVOBEX.Nexus.SDK
{
	public partial class IR : Camera
	{ 
		/// <summary>
		/// ProCam Command: PointerPosition Get
		/// 		<p>Gets the X-Y position of the display pointer</p>
		/// </summary>
		/// <param name="x"> The X-position (-320.. + 320) </param>
		/// <param name="y"> The Y-position (-240.. + 240) </param>
		public void PointerPositionGet(
				ref short x, 
				ref short y
				)
		{
			// Every command builds a fresh send/recv pair, so no state is carried from one call to
			// the next.
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 12;
			// Function 12 with SubFunction 28 selects the pointer-position query. Each
			// Function/SubFunction pair in this class is distinct, and the pair alone picks the
			// command.
			send.SubFunction = 28;
			// DeviceType is 5 for every command in this class. DeviceId routes the command to this
			// camera instance.
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(x));
			recv.AddParameter((short)(y));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);
			
			// Update the according
			x = (short)recv.Parameters[0];
			// x and y are written back before the return code is checked, so a caller that catches
			// the SDKException still sees whatever the reply held in positions 0 and 1.
			y = (short)recv.Parameters[1];
			
			if (recv.ReturnCode != 0)
			{
				// The camera's return code is offset by 600 before it becomes an SDKException, so
				// a camera code of 5 is raised as 605. The sum is narrowed back to short, so in an
				// unchecked context a code of 32200 gives 32800, which wraps to -32736.
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: OverlayIconLevelToggle
		/// 		<p>Toggles button overlay icon assignment</p>
		/// </summary>
		public void OverlayIconLevelToggle(
				)
		{
			// No parameters are sent or read back. Only the return code tells whether the toggle
			// was accepted.
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 12;
			// Function 12, SubFunction 29 sits next to the pointer query in the same function
			// group.
			send.SubFunction = 29;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// The same code+600 mapping as every other command here applies, so callers can handle
			// all IR errors the same way.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: ActiveSource Set
		/// 		<p>Selects Active  Image Source from Available Image Sources</p>
		/// </summary>
		/// <param name="activesource"> The Selected Image Source (0=LWIR, 3=SWIR, 5=Low-Light, 9=RGB-D) </param>
		public void ActiveSourceSet(
				short activesource
				)
		{
			// This is a set-only command. The value goes into send, and recv carries only the
			// return code.
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 13;
			// Function 13 groups the image-source commands: 1 = set, 2 = get, 3 = toggle.
			send.SubFunction = 1;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(activesource));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			// A rejected source value (one outside 0, 3, 5 or 9 per the docs) is reported only
			// through the camera's return code. No check is made on this side.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: ActiveSource Get
		/// 		<p>Queries Active Image Source</p>
		/// </summary>
		/// <param name="activesource"> The Selected Image Source (0=LWIR, 3=SWIR, 5=Low-Light, 9=RGB-D) </param>
		public void ActiveSourceGet(
				ref short activesource
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 13;
			// The get uses SubFunction 2 of the same group as the set. Swapping SubFunctions 1 and
			// 2 would turn a query into a write.
			send.SubFunction = 2;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(activesource));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			activesource = (short)recv.Parameters[0];
			
			// activesource has already been overwritten from the reply when this check throws.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: ActiveSource Toggle
		/// 		<p>Toggle between available image sources</p>
		/// </summary>
		public void ActiveSourceToggle(
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 13;
			// A toggle sends no value, so the resulting source has to be read back with
			// ActiveSourceGet if the caller needs it.
			send.SubFunction = 3;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CameraDefaults Set
		/// 		<p>Set system parameters to defaults</p>
		/// </summary>
		public void CameraDefaultsSet(
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Function 14 holds system-level commands, from defaults and revision through
			// temperatures, raw commands and part numbers.
			send.SubFunction = 1;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			// A failure here leaves it unknown to the caller which defaults, if any, were applied.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: Revision Get
		/// 		<p>Queries firmware versions</p>
		/// </summary>
		/// <param name="r1"> [Unused] (0 - 99) </param>
		/// <param name="r2"> [Unused] (0 - 99) </param>
		/// <param name="r3"> [Unused] (0 - 99) </param>
		/// <param name="r4"> [Unused] (0 - 99) </param>
		public void RevisionGet(
				ref short r1, 
				ref short r2, 
				ref short r3, 
				ref short r4
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// SubFunction 2 returns four values, read back by position 0 to 3.
			send.SubFunction = 2;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(r1));
			recv.AddParameter((short)(r2));
			recv.AddParameter((short)(r3));
			recv.AddParameter((short)(r4));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			r1 = (short)recv.Parameters[0];
			r2 = (short)recv.Parameters[1];
			r3 = (short)recv.Parameters[2];
			r4 = (short)recv.Parameters[3];
			
			// r1 to r4 are all updated before this check, even when it throws.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FactoryDefaults Set
		/// 		<p>Set factory firmware defaults</p>
		/// </summary>
		public void FactoryDefaultsSet(
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// FactoryDefaults (SubFunction 3) is a different command from CameraDefaults
			// (SubFunction 1) and CameraDefaultsRestore (SubFunction 21). Keep the three distinct.
			send.SubFunction = 3;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: SerialNumber Get
		/// 		<p>Queries camera serial number</p>
		/// </summary>
		/// <param name="serial"> The camera serial number (0-max_int) </param>
		public void SerialNumberGet(
				ref  Int32 serial
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// The serial number travels as a 32-bit integer rather than the short used by most
			// commands here.
			send.SubFunction = 4;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((Int32)(serial));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			serial = (Int32)recv.Parameters[0];
			
			// serial has already been replaced by reply position 0 when a nonzero return code
			// throws.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FPATemperature Get
		/// 		<p>Queries FPA Temperature</p>
		/// </summary>
		/// <param name="temperature"> The FPA temperature in Celsius (-40 to 120) </param>
		public void FPATemperatureGet(
				ref  float temperature
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// The temperature is exchanged as a float in Celsius. The documented range is -40 to
			// 120.
			send.SubFunction = 5;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((float)(temperature));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			temperature = (float)recv.Parameters[0];
			
			// On error, temperature still holds the value copied from the reply.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: Reboot
		/// 		<p>Force camera reboot</p>
		/// </summary>
		public void Reboot(
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Reboot waits only the standard server.Timeout + 400 for the reply.
			send.SubFunction = 6;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			// A nonzero code here means the camera reported an error in reply to the reboot
			// request.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: TestPattern Set
		/// 		<p>Selects a test pattern to be generated</p>
		/// </summary>
		/// <param name="testpattern"> Input Test Pattern Mode (2=no_pattern, 1=color_bars, 0=shades) </param>
		public void TestPatternSet(
				short testpattern
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Per the docs, test pattern codes run in reverse of intuition: 2 = none, 1 = color
			// bars, 0 = shades.
			send.SubFunction = 7;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(testpattern));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			// Out-of-range pattern codes are left for the camera to reject through this return
			// code.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: TestPattern Get
		/// 		<p>Queries current test pattern</p>
		/// </summary>
		/// <param name="testpattern"> Output Test Pattern Mode (2=no_pattern, 1=color_bars, 0=shades) </param>
		public void TestPatternGet(
				ref  short testpattern
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// The get (SubFunction 8) pairs with the set (SubFunction 7) and returns the same 0-2
			// code.
			send.SubFunction = 8;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(testpattern));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			testpattern = (short)recv.Parameters[0];
			
			// testpattern is written from the reply before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CoolerRunTime Get
		/// 		<p>Get the total hours of cooler operation</p>
		/// </summary>
		/// <param name="time"> The number of hours (0-9995) </param>
		public void CoolerRunTimeGet(
				ref  float time
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Cooler run time is returned as a float count of hours (0-9995 per the docs).
			send.SubFunction = 9;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((float)(time));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			time = (float)recv.Parameters[0];
			
			// time is already updated when this throws.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: RawCommand Send
		/// 		<p>Sends a raw command (for development use only)</p>
		/// </summary>
		/// <param name="cmd_timeout"> Time In mS After Which to Abort Wait for Response (10-999) </param>
		/// <param name="rx_expected"> Expected Number of Characters in Response(100-999) </param>
		/// <param name="tx_data"> Transmitted Data (Hex Bytes in Series - AABBCCDDEEFF) </param>
		/// <param name="rx_data"> Received Data (Hex Bytes in Series - AABBCCDDEEFF) </param>
		public void RawCommandSend(
				short cmd_timeout, 
				short rx_expected, 
				string tx_data, 
				ref string rx_data
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// The raw commands send three values in order: timeout (short), expected reply length
			// (short), then data (string). The camera reads them by position, so keep this order.
			send.SubFunction = 10;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(cmd_timeout));
			send.AddParameter((short)(rx_expected));
			send.AddParameter((string)(tx_data));
			// recv is seeded with the caller's rx_data string at position 0, where the reply data
			// comes back.
			recv.AddParameter((string)(rx_data));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			rx_data = (string)recv.Parameters[0];
			
			// rx_data has already been replaced by the reply string when this throws.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: RawCommandASCII Send
		/// 		<p>Sends a raw command (for development use only)</p>
		/// </summary>
		/// <param name="cmd_timeout"> Time In mS After Which to Abort Wait for Response (10-999) </param>
		/// <param name="rx_expected"> Expected Number of Characters in Response(100-999) </param>
		/// <param name="tx_data"> Transmitted Data (Human Readable ASCII) </param>
		/// <param name="rx_data"> Received Data (Human Readable ASCII) </param>
		public void RawCommandASCIISend(
				short cmd_timeout, 
				short rx_expected, 
				string tx_data, 
				ref string rx_data
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// SubFunction 11 is the ASCII variant of SubFunction 10. It sends the same three
			// values, but tx_data is readable text rather than a hex byte series.
			send.SubFunction = 11;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(cmd_timeout));
			send.AddParameter((short)(rx_expected));
			send.AddParameter((string)(tx_data));
			recv.AddParameter((string)(rx_data));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			rx_data = (string)recv.Parameters[0];
			
			// rx_data has already been overwritten before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: ResetCounter Get
		/// 		<p>Get the total number of resets</p>
		/// </summary>
		/// <param name="time"> The number of resets (0-9999) </param>
		public void ResetCounterGet(
				ref  int time
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// The reset count comes back as an int, although the parameter is named time.
			send.SubFunction = 12;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((int)(time));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			time = (int)recv.Parameters[0];
			
			// time holds the reply value even when an exception follows.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: TestPattern Toggle
		/// 		<p>Toggles between internal shades test pattern and sensor video</p>
		/// </summary>
		public void TestPatternToggle(
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// SubFunction 13 toggles between shades and sensor video. That differs from
			// TestPatternSet, which selects one of three codes.
			send.SubFunction = 13;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CoolerActive Set
		/// 		<p>Activates or deactivates cooler</p>
		/// </summary>
		/// <param name="cooleractive"> 0 = deactivate, 1 = activate </param>
		public void CoolerActiveSet(
				short cooleractive
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Cooler on/off uses 0 = deactivate and 1 = activate. Other values are passed through
			// unchecked.
			send.SubFunction = 14;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(cooleractive));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			// A nonzero code means the camera reported an error for this cooler request.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CoolerActive Get
		/// 		<p>Queries cooler actively status</p>
		/// </summary>
		/// <param name="cooleractive"> 0 = inactive, 1 = active </param>
		public void CoolerActiveGet(
				ref  short cooleractive
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// The get returns the same 0/1 encoding used by the set.
			send.SubFunction = 15;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(cooleractive));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			cooleractive = (short)recv.Parameters[0];
			
			// cooleractive is updated from the reply before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: LensRawCommand Send
		/// 		<p>Sends a raw command to the MotorizedLens (for development use only)</p>
		/// </summary>
		/// <param name="cmd_timeout"> Time In mS After Which to Abort Wait for Response (0-9999) </param>
		/// <param name="rx_expected"> Expected Number of Characters in Response(0-9999) </param>
		/// <param name="tx_data"> Transmitted Data (Hex Bytes in Series - AABBCCDDEEFF) </param>
		/// <param name="rx_data"> Received Data (Hex Bytes in Series - AABBCCDDEEFF) </param>
		public void LensRawCommandSend(
				short cmd_timeout, 
				short rx_expected, 
				string tx_data, 
				ref string rx_data
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Lens raw commands (SubFunctions 16 and 17) use the same three-value layout as the
			// camera raw commands, but the docs give wider ranges of 0-9999.
			send.SubFunction = 16;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(cmd_timeout));
			send.AddParameter((short)(rx_expected));
			send.AddParameter((string)(tx_data));
			recv.AddParameter((string)(rx_data));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			rx_data = (string)recv.Parameters[0];
			
			// rx_data is replaced from the reply before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: LensRawCommandASCII Send
		/// 		<p>Sends a raw command  to the MotorizedLens(for development use only)</p>
		/// </summary>
		/// <param name="cmd_timeout"> Time In mS After Which to Abort Wait for Response (0-9999) </param>
		/// <param name="rx_expected"> Expected Number of Characters in Response(0-9999) </param>
		/// <param name="tx_data"> Transmitted Data (Human Readable ASCII) </param>
		/// <param name="rx_data"> Received Data (Human Readable ASCII) </param>
		public void LensRawCommandASCIISend(
				short cmd_timeout, 
				short rx_expected, 
				string tx_data, 
				ref string rx_data
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// SubFunction 17 is the ASCII form of the lens raw command at SubFunction 16.
			send.SubFunction = 17;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(cmd_timeout));
			send.AddParameter((short)(rx_expected));
			send.AddParameter((string)(tx_data));
			recv.AddParameter((string)(rx_data));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			rx_data = (string)recv.Parameters[0];
			
			// rx_data is replaced from the reply before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: HousingTemperature Get
		/// 		<p>Queries Housing Temperature</p>
		/// </summary>
		/// <param name="temperature"> The housing temperature in Celsius (-40 to 120) </param>
		public void HousingTemperatureGet(
				ref  float temperature
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Housing temperature uses the same float Celsius exchange as the FPA temperature at
			// SubFunction 5.
			send.SubFunction = 18;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((float)(temperature));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			temperature = (float)recv.Parameters[0];
			
			// temperature holds the reply value even when this throws.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: PartNumber Get
		/// 		<p>Queries component part numbers (lens or sensor)</p>
		/// </summary>
		/// <param name="partnumber"> The lens or sensor part number (unlimited bytes ASCII)</param>
		public void PartNumberGet(
				ref  string partnumber
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// The part number comes back as a string of unbounded length, not a number.
			send.SubFunction = 19;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((string)(partnumber));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			partnumber = (string)recv.Parameters[0];
			
			// partnumber is replaced by reply position 0 before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: SensorSerialNumber Get
		/// 		<p>Queries the sensor serial number</p>
		/// </summary>
		/// <param name="serial"> The sensor serial number (unlimited bytes ASCII)</param>
		public void SensorSerialNumberGet(
				ref  string serial
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Unlike SerialNumberGet's Int32, the sensor serial number is a string.
			send.SubFunction = 20;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((string)(serial));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			serial = (string)recv.Parameters[0];
			
			// serial is updated before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		///<summary>
		/// ProCam Command: CameraDefaults Restore
		/// <p>*Restore system parameters to defaults</p>
		/// </summary>
		public void CameraDefaultsRestore(
				)
		{ 
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 14;
			// Like PointerPositionGet, this uses the RADIOMETRIC_INITIAL_CHECKER_INTERVAL wait
			// instead of + 400.
			send.SubFunction = 21;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Failure here is reported with the same code+600 mapping.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		} 
		

		/// <summary>
		/// ProCam Command: ShutterPosition Set
		/// 		<p>Sets Shutter to Open or Closed</p>
		/// </summary>
		/// <param name="position"> Shutter Position (0=open, 1=closed, 2=toggle) </param>
		public void ShutterPositionSet(
				short position
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 1;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(position));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: ShutterPosition Get
		/// 		<p>Queries Shutter Position</p>
		/// </summary>
		/// <param name="position"> Shutter Position (0=open, 1=closed, -1=in transition) </param>
		public void ShutterPositionGet(
				ref  short position
				)
		{
			// position can come back as -1 while the shutter is moving, so callers must not treat
			// it as a plain open/closed flag.
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 2;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(position));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			position = (short)recv.Parameters[0];
			
			// position is written before the return code is checked.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FFCMode Set
		/// 		<p>Selects operation of the FFC function</p>
		/// </summary>
		/// <param name="mode"> FFC Mode (0=manual, 1=externalmanual, 2=auto) </param>
		public void FFCModeSet(
				short mode
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 3;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(mode));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FFCMode Get
		/// 		<p>Queries current FFC mode</p>
		/// </summary>
		/// <param name="mode"> FFC Mode (0=manual, 1=externalmanual, 2=auto) </param>
		public void FFCModeGet(
				ref  short mode
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 4;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(mode));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			mode = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: DDEGain Set
		/// 		<p>Selects translation gain using IPP DDE</p>
		/// </summary>
		/// <param name="ddenhancement"> Enhancement Level Value (0=max) (0-18) </param>
		public void DDEGainSet(
				short ddenhancement
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 5;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(ddenhancement));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: DDEGain Get
		/// 		<p>Queries current GAIN level</p>
		/// </summary>
		/// <param name="ddenhancement"> Enhancement Level Value (0=max) (0-18) </param>
		public void DDEGainGet(
				ref  short ddenhancement
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 6;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(ddenhancement));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			ddenhancement = (short)recv.Parameters[0];
			
			// ddenhancement is updated before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: PlateauValue Set
		/// 		<p>Use for IPP Equalization, specifies Plateau Level for Histogram</p>
		/// </summary>
		/// <param name="plateau"> Sets the plateau level (0% - 100%) </param>
		public void PlateauValueSet(
				short plateau
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 7;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(plateau));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: PlateauValue Get
		/// 		<p>Queries current plateau value</p>
		/// </summary>
		/// <param name="plateau"> Plateau level (0% - 100%) </param>
		public void PlateauValueGet(
				ref  short plateau
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 8;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(plateau));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			plateau = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: MidITTOffset Set
		/// 		<p>Sets midpoint of enhancement to offset level</p>
		/// </summary>
		/// <param name="ittoffset"> Sets IIT Offset Value (-50 to + 50) </param>
		public void MidITTOffsetSet(
				short ittoffset
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 9;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(ittoffset));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: MidITTOffset Get
		/// 		<p>Queries current mid offset value</p>
		/// </summary>
		/// <param name="ittoffset"> IIT Offset Value (-50 to + 50) </param>
		public void MidITTOffsetGet(
				ref  short ittoffset
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 10;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(ittoffset));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			ittoffset = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: DDEThreshold Set
		/// 		<p>Sets the blend-over threshold between HE and CP.</p>
		/// </summary>
		/// <param name="ddethreshold"> Sets the blend value (0 to 99) </param>
		public void DDEThresholdSet(
				short ddethreshold
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 11;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(ddethreshold));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: DDEThreshold Get
		/// 		<p>Queries the threshold between HE and CP.</p>
		/// </summary>
		/// <param name="ddethreshold"> Returns the current blend value (0 to 99) </param>
		public void DDEThresholdGet(
				ref  short ddethreshold
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 12;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(ddethreshold));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			ddethreshold = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: SpatialThreshold Set
		/// 		<p>Sets threshold for high resolution interest for dce enhancement.</p>
		/// </summary>
		/// <param name="spatialthreshold"> Sets spatial high resolution threshold level (0 to 99) </param>
		public void SpatialThresholdSet(
				short spatialthreshold
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 13;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(spatialthreshold));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: SpatialThreshold Get
		/// 		<p>Queries the spatial threshold</p>
		/// </summary>
		/// <param name="spatialthreshold"> Returns  the spatial threshold (0 to 99) </param>
		public void SpatialThresholdGet(
				ref  short spatialthreshold
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 14;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(spatialthreshold));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			spatialthreshold = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FFCInterval Set
		/// 		<p>Selects interval between automatic FFCs</p>
		/// </summary>
		/// <param name="ffcinterval"> Interval between FFCs in Minutes /0=OFF (0 to 60) </param>
		public void FFCIntervalSet(
				short ffcinterval
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 15;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(ffcinterval));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FFCInterval Get
		/// 		<p>Queries current FFC minutes</p>
		/// </summary>
		/// <param name="ffcinterval"> Interval between FFCs in Minutes /0=OFF (0 to 60) </param>
		public void FFCIntervalGet(
				ref  short ffcinterval
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 16;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(ffcinterval));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			ffcinterval = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FFCTemperatureDelta Set
		/// 		<p>Selects delta temperature between FFC calibrations</p>
		/// </summary>
		/// <param name="ffctemperaturedelta"> FFC Temp Calibration Trigger Delta Temp. in ADC Lsbs (0 - off) (0 to 30) </param>
		public void FFCTemperatureDeltaSet(
				short ffctemperaturedelta
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 17;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(ffctemperaturedelta));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FFCTemperatureDelta Get
		/// 		<p>Queries current FFC delta Temperature</p>
		/// </summary>
		/// <param name="ffctemperaturedelta"> FFC Temperature Calibration Trigger Delta in ADC Lsbs (0 - off) (0 to 30) </param>
		public void FFCTemperatureDeltaGet(
				ref  short ffctemperaturedelta
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 18;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(ffctemperaturedelta));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			ffctemperaturedelta = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: DDEMode Set
		/// 		<p>Selects operation of the DDE enhancement</p>
		/// </summary>
		/// <param name="ddemode"> DDE Mode (0=off, 1=manual, 2=continuous) </param>
		public void DDEModeSet(
				short ddemode
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 19;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(ddemode));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: DDEMode Get
		/// 		<p>Queries current DDE mode</p>
		/// </summary>
		/// <param name="ddemode"> DDE Mode (0=off, 1=manual, 2=continuous) </param>
		public void DDEModeGet(
				ref  short ddemode
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 20;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(ddemode));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			ddemode = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: HistogramEqualizationMode Set
		/// 		<p>Sets the mode for Histogram Equalization</p>
		/// </summary>
		/// <param name="mode"> HistogramEqualizationMode (0=off, 1=on) </param>
		public void HistogramEqualizationModeSet(
				short mode
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 21;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(mode));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: HistogramEqualizationMode Get
		/// 		<p>Queries current Histogram Equalization mode</p>
		/// </summary>
		/// <param name="mode"> HistogramEqualizationMode (0=off, 1=on) </param>
		public void HistogramEqualizationModeGet(
				ref  short mode
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 22;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(mode));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			mode = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: HistogramEqualizationGain Set
		/// 		<p>Selects translation gain using IPP Histogram equalization</p>
		/// </summary>
		/// <param name="gain"> Enhancement Level Value (0=max) (0-18) </param>
		public void HistogramEqualizationGainSet(
				short gain
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 23;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(gain));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: HistogramEqualizationGain Get
		/// 		<p>Queries current Gain level for Histogram Equalization</p>
		/// </summary>
		/// <param name="gain"> Enhancement Level Value (0=max) (0-18) </param>
		public void HistogramEqualizationGainGet(
				ref  short gain
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 24;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(gain));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			gain = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: DDEGain Toggle
		/// 		<p>Selects translation gain using IPP DDE</p>
		/// </summary>
		public void DDEGainToggle(
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			// SubFunction 25 toggles DDE gain and sends no value.
			send.SubFunction = 25;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: PlateauValue Toggle
		/// 		<p>Toggles Plateau Value between 70 and 10 percent</p>
		/// </summary>
		public void PlateauValueToggle(
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			// Per the docs, the plateau toggles between 70 and 10 percent, regardless of what
			// PlateauValueSet last wrote.
			send.SubFunction = 26;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: DDEGainAuto Toggle
		/// 		<p>Toggle between auto and manual Digital Detail Enhancement Gain</p>
		/// </summary>
		public void DDEGainAutoToggle(
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			// The docs say this switches DDE gain between auto and manual, which is not the same
			// as the gain toggle at SubFunction 25.
			send.SubFunction = 27;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FFCWarnTime Set
		/// 		<p>Selects interval between warm-up FFCs</p>
		/// </summary>
		/// <param name="time"> Warn time in seconds (1-30) </param>
		public void FFCWarnTimeSet(
				short time
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 28;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(time));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: FFCWarnTime Get
		/// 		<p>Queries current FFC warning time</p>
		/// </summary>
		/// <param name="time"> Interval between FFCs in Seconds /0=OFF (0 to 60) </param>
		public void FFCWarnTimeGet(
				ref  short time
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 29;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(time));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			time = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CrispOnOff Set
		/// 		<p>Turns crisp DDE enhancement on or off</p>
		/// </summary>
		/// <param name="crisp"> 0=Off, 1=On (0-1) </param>
		public void CrispOnOffSet(
				short crisp
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			// Crisp on/off codes: 0 = off, 1 = on.
			send.SubFunction = 30;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(crisp));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CrispOnOff Get
		/// 		<p>Queries state of crisp on/off</p>
		/// </summary>
		/// <param name="crisp"> 0=Off, 1=On (0-1) </param>
		public void CrispOnOffGet(
				ref  short crisp
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 31;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(crisp));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			crisp = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CrispCounts Set
		/// 		<p>Sets difference counts value used for crisp DDE</p>
		/// </summary>
		/// <param name="counts"> The counts value (0-128) </param>
		public void CrispCountsSet(
				short counts
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 32;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(counts));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CrispCounts Get
		/// 		<p>Queries  difference counts value used for crisp DDE</p>
		/// </summary>
		/// <param name="counts"> The counts value (0-128) </param>
		public void CrispCountsGet(
				ref  short counts
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 33;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(counts));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			counts = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CrispMode Set
		/// 		<p>Sets mode for Crisp DDE</p>
		/// </summary>
		/// <param name="mode"> 0=absolute, 1=percentage mode (0-1) </param>
		public void CrispModeSet(
				short mode
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 34;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((short)(mode));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CrispMode Get
		/// 		<p>Queries mode for Crisp DDE</p>
		/// </summary>
		/// <param name="mode"> 0=absolute, 1=percentage mode (0-1) </param>
		public void CrispModeGet(
				ref  short mode
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 35;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((short)(mode));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			mode = (short)recv.Parameters[0];
			
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CrispPercentage Set
		/// 		<p>Sets scene difference percentage threshold for triggering crisp DDE</p>
		/// </summary>
		/// <param name="percentage"> LREQ percent value (0-100%) </param>
		public void CrispPercentageSet(
				float percentage
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 36;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((float)(percentage));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: CrispPercentage Get
		/// 		<p>Queries scene difference percentage threshold for triggering crisp DDE</p>
		/// </summary>
		/// <param name="percentage"> LREQ percent value (0-100%) </param>
		public void CrispPercentageGet(
				ref  float percentage
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			send.SubFunction = 37;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			recv.AddParameter((float)(percentage));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);
			
			// Update the according
			percentage = (float)recv.Parameters[0];
			
			// percentage is replaced from the reply before this check.
			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
		
		/// <summary>
		/// ProCam Command: NoiseFilter Set
		/// 		<p>Tunes the noise filter by setting a threshold.</p>
		/// </summary>
		/// <param name="filter"> LREQ percent value (0-100%) </param>
		public void NoiseFilterSet(
				float filter
				)
		{
			Message send = new Message();
			Message recv = new Message();

			// Target Device Info fields
			send.Function = 15;
			// The noise filter threshold is a float percentage, 0-100. This command is set-only in
			// this class.
			send.SubFunction = 38;
			send.DeviceType = 5;
			send.DeviceId = this.Id;

			// Create send parameters
			send.AddParameter((float)(filter));
			
			// Send the command
			SDK.SendCommand(server.TCPSocket, send, ref recv, server.Timeout + 400);

			if (recv.ReturnCode != 0)
			{
				throw new SDKException((short)((short)recv.ReturnCode + SDKException.S_BASE));
			}
		}
	} // End class IR
} // End namespace VALVOBEX.Nexus.SDK
