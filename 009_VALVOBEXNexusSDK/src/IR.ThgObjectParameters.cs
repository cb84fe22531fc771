using System;
using System.Net.Sockets;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// This class defines an IR camera client. It is derived from the 
    /// Camera class and is the proper class for interfacing a 
    /// VALVOBEX System products devices with the SDK.
    /// </summary>
    public partial class IR : Camera
    {
		///
        /// <summary>
        /// Retrieves information relative to the Local Optics 
        /// source & corresponds to the Local radiometric option .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="itemtype">Item type </param>
        /// <param name="index">Index </param>
        /// <param name="emissivity">Object emissivity </param>
		/// <param name="distance">Object distance </param>
        /// <param name="temperature">Object temperature </param>
        /// @exception SDKException
        public void THGLocalObjectParametersGet ( 	
			Int16 refmode,
			Int16 itemtype,
			Int16 index,
			ref float emissivity,
			ref float distance,
			ref float temperature)
        {
            // Every call in this class builds a fresh command and response pair, so no state is
            // carried between calls and a failed call leaves nothing behind for the next one to
            // trip over.
            Message command = new Message();
            Message response = new Message();

            // Function 23 is shared by every method here and only SubFunction tells the operations
            // apart, so each SubFunction value must stay unique to one method; the values run from
            // 32 to 80, with each Set directly below its matching Get.
            command.Function = 23;
            command.SubFunction = 32;
            // DeviceType and DeviceId together address this camera, so DeviceId must be this
            // instance's Id and not that of another device on the same server.
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			// The camera reads command parameters by position, so refmode, itemtype and index must
			// stay in this order; swapping two Int16 values would still compile and send but would
			// select a different item.
			command.AddParameter(refmode);
			command.AddParameter(itemtype);
			command.AddParameter(index);

			// The response is seeded with one entry per value expected back, in the same order
			// they are read by index below; the current ref values serve only as typed
			// placeholders, and each cast below assumes its slot holds the type seeded here.
			response.AddParameter(emissivity);
			response.AddParameter(distance);
			response.AddParameter(temperature);

			// The reply is awaited for the server timeout plus 400, a margin the radiometric calls
			// further down replace with RADIOMETRIC_INITIAL_CHECKER_INTERVAL.
			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			emissivity = (float)response.Parameters[0];
			// The outputs are copied before the return code is tested, so the caller's ref
			// variables are overwritten even when the method then throws.
			distance = (float)response.Parameters[1];
			temperature = (float)response.Parameters[2];

			// A nonzero return code becomes an SDKException numbered 600 above it, so camera code
			// 5 surfaces as 605; the sum is narrowed to Int16, so a code above 32167 wraps to a
			// negative number.
			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the reflected temperature & corresponds to 
        /// the Reflected Temperature option in the Regional Settings.
        /// </summary>
        /// <param name="refltemp">Reflected temperature </param>
        /// @exception SDKException
        public void THGReflectedTemperatureSet ( 	
			float refltemp)
        {
            // Setter pattern: one value goes out, nothing is seeded in the response, and only the
            // return code is checked afterwards.
            Message command = new Message();
            Message response = new Message();

            // SubFunction 33 writes the value that SubFunction 34 reads back; keep the pair in
            // step if either changes.
            command.Function = 23;
            command.SubFunction = 33;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refltemp);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the reflected temperature & corresponds 
        /// to the Reflected Temperature option in the Regional 
        /// Settings.
        /// </summary>
        /// <param name="refltemp">Reflected temperature </param>
        /// @exception SDKException
        public void THGReflectedTemperatureGet ( 	
			ref float refltemp)
        {
            // Getter pattern: no command parameters are sent, and the single seeded float is
            // replaced by the camera's value.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 34;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			// The seed fixes the slot type as float, which the cast below relies on.
			response.AddParameter(refltemp);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			refltemp = (float)response.Parameters[0];

			// The ref value has already been replaced by this point, even when this check throws.
			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the object emissivity & corresponds to the 
        /// Emissivity option in the Regional Settings.
        /// </summary>
        /// <param name="emissivity">Object emissivity </param>
        /// @exception SDKException
        public void THGObjectEmissivitySet ( 	
			float emissivity)
        {
            // SubFunction 35 writes the emissivity that SubFunction 36 reads back.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 35;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			// The value is sent unchanged; no range check is made on this side, so any limit on it
			// is applied only by the camera, through the return code.
			command.AddParameter(emissivity);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the object emissivity & corresponds to 
        /// the Emissivity option in the Regional Settings.
        /// </summary>
        /// <param name="emissivity">Object emissivity </param>
        /// @exception SDKException
        public void THGObjectEmissivityGet ( 	
			ref float emissivity)
        {
            // Getter for SubFunction 36; the pattern matches THGReflectedTemperatureGet.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 36;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(emissivity);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			emissivity = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the object distance & corresponds to the 
        /// Object Distance option in the Regional Settings.
        /// </summary>
        /// <param name="distance">Object distance </param>
        /// @exception SDKException
        public void THGObjectDistanceSet ( 	
			float distance)
        {
            // SubFunction 37 writes the distance that SubFunction 38 reads back; the value is sent
            // as given, with no unit conversion here.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 37;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(distance);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the object distance & corresponds to 
        /// the Object Distance option in the Regional Settings.
        /// </summary>
        /// <param name="distance">Object distance </param>
        /// @exception SDKException
        public void THGObjectDistanceGet ( 	
			ref float distance)
        {
            // Getter for SubFunction 38.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 38;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(distance);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			distance = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the relative humidity & corresponds to the 
        /// Relative Humidity option in the Regional Settings.
        /// </summary>
        /// <param name="relhum">Relative humidity </param>
        /// @exception SDKException
        public void THGRelativeHumiditySet ( 	
			float relhum)
        {
            // SubFunction 39 writes the relative humidity that SubFunction 40 reads back.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 39;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(relhum);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the relative humidity & corresponds to 
        /// the Relative Humidity option in the Regional Settings.
        /// </summary>
        /// <param name="relhum">Relative humidity </param>
        /// @exception SDKException
        public void THGRelativeHumidityGet ( 	
			ref float relhum)
        {
            // Getter for SubFunction 40.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 40;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(relhum);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			relhum = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the atmospheric temperature & corresponds 
        /// to the Atmospheric Temperature option in the 
        /// Regional Settings.
        /// </summary>
        /// <param name="atmtemp">Atmospheric temperature </param>
        /// @exception SDKException
        public void THGAtmosphericTemperatureSet ( 	
			float atmtemp)
        {
            // SubFunction 41 writes the atmospheric temperature that SubFunction 42 reads back.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 41;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(atmtemp);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the atmospheric temperature & corresponds 
        /// to the Atmospheric Temperature option in the Regional 
        /// Settings.
        /// </summary>
        /// <param name="atmtemp">Atmospheric temperature </param>
        /// @exception SDKException
        public void THGAtmosphericTemperatureGet ( 	
			ref float atmtemp)
        {
            // Getter for SubFunction 42.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 42;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(atmtemp);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			atmtemp = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the estimated atmospheric transimission & 
        /// corresponds to the Estimated Atm Trans option 
        /// in the Regional Settings.
        /// </summary>
        /// <param name="estatmtrans">Estimated atmospheric transimission </param>
        /// @exception SDKException
        public void THGEstimatedAtmosphericTransimissionSet ( 	
			float estatmtrans)
        {
            // SubFunction 43 writes the value that SubFunction 44 reads back; the name's spelling
            // is part of the public API and callers depend on it.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 43;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(estatmtrans);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the estimated atmospheric transimission 
        /// & corresponds to the Estimated Atm Trans option 
        /// in the Regional Settings.
        /// </summary>
        /// <param name="estatmtrans">Estimated atmospheric transimission </param>
        /// @exception SDKException
        public void THGEstimatedAtmosphericTransimissionGet ( 	
			ref float estatmtrans)
        {
            // Getter for SubFunction 44.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 44;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(estatmtrans);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			estatmtrans = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the external optics temperature & corresponds 
        /// to the External Optics Temp option in the Regional 
        /// Settings.
        /// </summary>
        /// <param name="extopttemp">External optics temperature </param>
        /// @exception SDKException
        public void THGExternalOpticsTemperatureSet ( 	
			float extopttemp)
        {
            // SubFunction 45 writes the external optics temperature that SubFunction 46 reads
            // back.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 45;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(extopttemp);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the external optics temperature & corresponds 
        /// to the External Optics Temp option in the Regional 
        /// Settings.
        /// </summary>
        /// <param name="extopttemp">External optics temperature </param>
        /// @exception SDKException
        public void THGExternalOpticsTemperatureGet ( 	
			ref float extopttemp)
        {
            // Getter for SubFunction 46.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 46;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(extopttemp);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			extopttemp = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the external optics transmision & corresponds 
        /// to the External optics transmision option in 
        /// the Regional Settings.
        /// </summary>
        /// <param name="extopttemp">External optics transmission</param>
        /// @exception SDKException
        public void THGExternalOpticsTransmissionSet ( 	
			float extopttemp)
        {
            // SubFunction 47 writes the transmission value that SubFunction 48 reads back, even
            // though the parameter is named extopttemp.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 47;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(extopttemp);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the external optics transmision & corresponds 
        /// to the External optics transmision option in 
        /// the Regional Settings.
        /// </summary>
        /// <param name="extopttemp">External optics transmission</param>
        /// @exception SDKException
        public void THGExternalOpticsTransmissionGet ( 	
			ref float extopttemp)
        {
            // Getter for SubFunction 48; the value returned is the transmission, not a
            // temperature.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 48;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(extopttemp);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			// Repackage the response parameters 
			extopttemp = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the state of a Spot and corresponds to the 
        /// Spot Temperature option in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="index">Spot index </param>
        /// <param name="enable">Spot enable </param>
        /// @exception SDKException
        public void THGSpotEnableSet ( 	
			Int16 refmode,
			Int16 index,
			Int16 enable)
        {
            // From here on, calls wait for the server timeout plus
            // RADIOMETRIC_INITIAL_CHECKER_INTERVAL instead of plus 400, so changing that constant
            // changes how long all of these calls can block.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 49;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			// The order refmode, index, enable must match the order THGSpotEnableGet uses for its
			// first two parameters, so that the same spot is addressed by both calls.
			command.AddParameter(refmode);
			command.AddParameter(index);
			// enable is sent as an Int16 flag rather than a bool, and its width stays fixed by
			// this type.
			command.AddParameter(enable);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the state of a Spot and corresponds to 
        /// the Spot Temperature option in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="index">Spot index </param>
        /// <param name="enable">Spot enable </param>
        /// @exception SDKException
        public void THGSpotEnableGet ( 	
			Int16 refmode,
			Int16 index,
			ref Int16 enable)
        {
            // Getter for SubFunction 50; only refmode and index are sent, and the state comes back
            // in the single seeded slot.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 50;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(index);

			response.AddParameter(enable);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			enable = (Int16)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the state of a Box and corresponds to the 
        /// Box Temperature option in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="index">Box index </param>
        /// <param name="enable">Box enable </param>
        /// @exception SDKException
        public void THGBoxEnableSet ( 	
			Int16 refmode,
			Int16 index,
			Int16 enable)
        {
            // Same layout as THGSpotEnableSet, but SubFunction 51 targets boxes, so the index is a
            // box index.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 51;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(index);
			command.AddParameter(enable);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the state of a Box and corresponds to 
        /// the Box Temperature option in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="index">Box index </param>
        /// <param name="enable">Box enable </param>
        /// @exception SDKException
        public void THGBoxEnableGet ( 	
			Int16 refmode,
			Int16 index,
			ref Int16 enable)
        {
            // Getter for SubFunction 52; the layout matches THGSpotEnableGet.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 52;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(index);

			response.AddParameter(enable);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			enable = (Int16)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the alarm hysteresis of an item and corresponds 
        /// to the Spot Temperature, Box Temperature and 
        /// Isotherm options in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="itemtype">Item type </param>
        /// <param name="index">Item index </param>
        /// <param name="hysteresis">Alarm hysteresis </param>
        /// @exception SDKException
        public void THGAlarmHysteresisSet ( 	
			Int16 refmode,
			Int16 itemtype,
			Int16 index,
			float hysteresis)
        {
            // itemtype selects spot, box or isotherm, and index is counted within that type, so
            // the same index can name different items.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 53;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(itemtype);
			command.AddParameter(index);
			// Hysteresis is sent as a float while the item keys before it are Int16; the types and
			// order must match what the camera decodes.
			command.AddParameter(hysteresis);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the alarm hysteresis of an item and corresponds 
        /// to the Spot Temperature, Box Temperature and 
        /// Isotherm options in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="itemtype">Item type </param>
        /// <param name="index">Item index </param>
        /// <param name="hysteresis">Alarm hysteresis </param>
        /// @exception SDKException
        public void THGAlarmHysteresisGet ( 	
			Int16 refmode,
			Int16 itemtype,
			Int16 index,
			ref float hysteresis)
        {
            // Getter for SubFunction 54; the three item keys must match those given to
            // THGAlarmHysteresisSet to read the same item.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 54;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(itemtype);
			command.AddParameter(index);

			response.AddParameter(hysteresis);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			hysteresis = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the alarm duration of an item and corresponds 
        /// to the Spot Temperature, Box Temperature and 
        /// Isotherm options in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="itemtype">Item type </param>
        /// <param name="index">Item index </param>
        /// <param name="duration">Alarm duration </param>
        /// @exception SDKException
        public void THGAlarmDurationSet ( 	
			Int16 refmode,
			Int16 itemtype,
			Int16 index,
			Int16 duration)
        {
            // Duration is an Int16, unlike hysteresis, which is a float; THGAlarmDurationGet casts
            // back to Int16 on the same assumption.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 55;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(itemtype);
			command.AddParameter(index);
			command.AddParameter(duration);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the alarm duration of an item and corresponds 
        /// to the Spot Temperature, Box Temperature and 
        /// Isotherm options in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="itemtype">Item type </param>
        /// <param name="index">Item index </param>
        /// <param name="duration">Alarm duration </param>
        /// @exception SDKException
        public void THGAlarmDurationGet ( 	
			Int16 refmode,
			Int16 itemtype,
			Int16 index,
			ref Int16 duration)
        {
            // Getter for SubFunction 56.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 56;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(itemtype);
			command.AddParameter(index);

			response.AddParameter(duration);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			duration = (Int16)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the screen coordinates of a Spot and corresponds 
        /// to the Screen option of the Spot Temperature 
        /// Source in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="index">Spot index </param>
        /// <param name="xcoord">Screen X coord</param>
        /// <param name="ycoord">Screen Y coord</param>
        /// @exception SDKException
        public void THGGeoSpotScreenCoordinatesGet ( 	
			Int16 index,
			ref float xcoord,
			ref float ycoord)
        {
            // Only the index is sent, with no refmode, so these coordinates are read without a
            // reference mode.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 57;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(index);

			// Two slots are seeded, x first and then y, matching the indices read below.
			response.AddParameter(xcoord);
			response.AddParameter(ycoord);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			xcoord = (float)response.Parameters[0];
			ycoord = (float)response.Parameters[1];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the screen coordinates of a Box and corresponds 
        /// to the Screen option of the Box Temperature 
        /// Source in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="index">Box index </param>
        /// <param name="xcoord">Screen X coord</param>
        /// <param name="ycoord">Screen Y coord</param>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
        /// @exception SDKException
        public void THGGeoBoxScreenCoordinatesGet ( 	
			Int16 index,
			ref float xcoord,
			ref float ycoord,
			ref float width,
			ref float height)
        {
            // Four slots are seeded in the order x, y, width, height; the reads below use the same
            // indices 0 to 3.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 58;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(index);

			response.AddParameter(xcoord);
			response.AddParameter(ycoord);
			response.AddParameter(width);
			response.AddParameter(height);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			xcoord = (float)response.Parameters[0];
			ycoord = (float)response.Parameters[1];
			width = (float)response.Parameters[2];
			height = (float)response.Parameters[3];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the azimuth-elevation coordinates of a Spot 
        /// and corresponds to the Azimuth-Elevation option 
        /// of the Spot Temperature Source in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="index">Spot index </param>
        /// <param name="xcoord">Azimuth X coord</param>
        /// <param name="ycoord">Azimuth Y coord</param>
        /// @exception SDKException
        public void THGGeoSpotAzimuthElevationSet ( 	
			Int16 index,
			float xcoord,
			float ycoord)
        {
            // This writes azimuth-elevation coordinates, while THGGeoSpotScreenCoordinatesGet
            // reads screen coordinates, so a value written here need not read back unchanged
            // through that getter.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 59;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(index);
			command.AddParameter(xcoord);
			command.AddParameter(ycoord);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the azimuth-elevation coordinates of a Box 
        /// and corresponds to the Azimuth-Elevation option 
        /// of the Box Temperature Source in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="index">Box index </param>
        /// <param name="xcoord">Azimuth X coord</param>
        /// <param name="ycoord">Azimuth Y coord</param>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
        /// @exception SDKException
        public void THGGeoBoxAzimuthElevationSet ( 	
			Int16 index,
			float xcoord,
			float ycoord,
			float width,
			float height)
        {
            // Box variant of SubFunction 59, with width and height sent after the two coordinates.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 60;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(index);
			command.AddParameter(xcoord);
			command.AddParameter(ycoord);
			command.AddParameter(width);
			command.AddParameter(height);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the Show Min and Show Max of a Box and corresponds 
        /// to the Show Min and Show Max options of the 
        /// Box Temperature Source in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="index">Box index </param>
        /// <param name="showmax">Box show max enable</param>
        /// <param name="showmin">Box show min enable</param>
        /// @exception SDKException
        public void THGBoxShowMinMaxSet ( 	
			Int16 refmode,
			Int16 index,
			Int16 showmax,
			Int16 showmin)
        {
            // showmax is sent before showmin, the reverse of the method name; THGBoxShowMinMaxGet
            // reads them in the same max-then-min order.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 61;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(index);
			command.AddParameter(showmax);
			command.AddParameter(showmin);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the Show Min and Show Max states of a Box 
        /// and corresponds to the Show Min and Show Max options 
        /// of the Box Temperature Source in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="index">Box index </param>
        /// <param name="showmax">Box show max enable</param>
        /// <param name="showmin">Box show min enable</param>
        /// @exception SDKException
        public void THGBoxShowMinMaxGet ( 	
			Int16 refmode,
			Int16 index,
			ref Int16 showmax,
			ref Int16 showmin)
        {
            // Getter for SubFunction 62; slot 0 holds showmax and slot 1 holds showmin.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 62;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(index);

			response.AddParameter(showmax);
			response.AddParameter(showmin);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			showmax = (Int16)response.Parameters[0];
			showmin = (Int16)response.Parameters[1];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the parameters of an isotherm and corresponds 
        /// to the above and below options of the Isotherm option 
        /// in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="index">Isotherm index</param>
        /// <param name="enabled">Isotherm enable</param>
        /// <param name="type">Isotherm type</param>
        /// <param name="color">Isotherm color</param>
        /// <param name="highvalue">Isotherm high value</param>
        /// <param name="lowvalue">Isotherm low value</param>
        /// @exception SDKException
        public void THGIsothermSet ( 	
			Int16 index,
			Int16 enabled,
			Int16 type,
			Int16 color,
			float highvalue,
			float lowvalue)
        {
            // Sends six values: four Int16s (index, enabled, type, color) followed by two floats
            // (high, then low); THGIsothermGet returns the last five in the same order.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 63;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(index);
			command.AddParameter(enabled);
			command.AddParameter(type);
			command.AddParameter(color);
			// highvalue goes before lowvalue; no check here keeps high above low.
			command.AddParameter(highvalue);
			command.AddParameter(lowvalue);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the parameters of an isotherm and corresponds 
        /// to the above and below options of the Isotherm option 
        /// in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="index">Isotherm index</param>
        /// <param name="enabled">Isotherm enable</param>
        /// <param name="type">Isotherm type</param>
        /// <param name="color">Isotherm color</param>
        /// <param name="highvalue">Isotherm high value</param>
        /// <param name="lowvalue">Isotherm low value</param>
        /// @exception SDKException
        public void THGIsothermGet ( 	
			Int16 index,
			ref Int16 enabled,
			ref Int16 type,
			ref Int16 color,
			ref float highvalue,
			ref float lowvalue)
        {
            // Five slots are seeded to match the five values THGIsothermSet sends after the index.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 64;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(index);

			response.AddParameter(enabled);
			response.AddParameter(type);
			response.AddParameter(color);
			response.AddParameter(highvalue);
			response.AddParameter(lowvalue);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			enabled = (Int16)response.Parameters[0];
			type = (Int16)response.Parameters[1];
			color = (Int16)response.Parameters[2];
			highvalue = (float)response.Parameters[3];
			lowvalue = (float)response.Parameters[4];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the enable state of an isotherm and corresponds 
        /// to the above and below options of the Isotherm option 
        /// in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="index">Isotherm index</param>
        /// <param name="enabled">Isotherm enable</param>
        /// @exception SDKException
        public void THGIsothermEnableSet ( 	
			Int16 index,
			Int16 enabled)
        {
            // Changes only the enable flag, whereas THGIsothermSet rewrites every isotherm field
            // at once.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 65;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(index);
			command.AddParameter(enabled);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the enable state of an isotherm and corresponds 
        /// to the above and below options of the Isotherm option 
        /// in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="index">Isotherm index</param>
        /// <param name="enabled">Isotherm enable</param>
        /// @exception SDKException
        public void THGIsothermEnableGet ( 	
			Int16 index,
			ref Int16 enabled)
        {
            // Getter for SubFunction 66.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 66;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(index);

			response.AddParameter(enabled);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			enabled = (Int16)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Changes the alarm actions of an item and corresponds 
        /// to the Spot Temperature, Box Temperature and 
        /// Isotherm options & the actions options of the 
        /// Main Preferences of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="itemtype">Item type </param>
        /// <param name="index">Item index </param>
        /// <param name="mask">Alarm action mask</param>
        /// <param name="digoutput">Alarm digital outputs</param>
        /// <param name="pulsetime">Alarm pulse time</param>
        /// <param name="mark">Alarm mark mask</param>
        /// @exception SDKException
        public void THGAlarmActionsSet ( 	
			Int16 refmode,
			Int16 itemtype,
			Int16 index,
			Int32 mask,
			Int16 digoutput,
			Int16 pulsetime,
			Int16 mark)
        {
            // mask is the only Int32 in this class; the rest of the parameters stay Int16, so
            // changing its type changes the command layout.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 67;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(itemtype);
			command.AddParameter(index);
			// mask stays an Int32 while digoutput, pulsetime and mark after it are Int16;
			// THGAlarmActionsGet seeds and casts with the same types.
			command.AddParameter(mask);
			command.AddParameter(digoutput);
			command.AddParameter(pulsetime);
			command.AddParameter(mark);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the alarm actions of an item and corresponds 
        /// to the Spot Temperature, Box Temperature and 
        /// Isotherm options & the actions options of the 
        /// Main Preferences of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="itemtype">Item type </param>
        /// <param name="index">Item index </param>
        /// <param name="mask">Alarm action mask</param>
        /// <param name="digoutput">Alarm digital outputs</param>
        /// <param name="pulsetime">Alarm pulse time</param>
        /// <param name="mark">Alarm mark mask</param>
        /// @exception SDKException
        public void THGAlarmActionsGet ( 	
			Int16 refmode,
			Int16 itemtype,
			Int16 index,
			ref Int32 mask,
			ref Int16 digoutput,
			ref Int16 pulsetime,
			ref Int16 mark)
        {
            // Getter for SubFunction 68; slot 0 must be cast to Int32 because it was seeded from
            // an Int32.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 68;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(itemtype);
			command.AddParameter(index);

			response.AddParameter(mask);
			response.AddParameter(digoutput);
			response.AddParameter(pulsetime);
			response.AddParameter(mark);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			mask = (Int32)response.Parameters[0];
			digoutput = (Int16)response.Parameters[1];
			pulsetime = (Int16)response.Parameters[2];
			mark = (Int16)response.Parameters[3];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the regional settings of the IR Configuration 
        /// Monitor and corresponds to the Regional Settings 
        /// in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="dateformat">Date format</param>
        /// <param name="distanceunit">Distance unit</param>
        /// <param name="tempunit">Temperature unit</param>
        /// <param name="timeformat">Time format</param>
        /// @exception SDKException
        public void THGRegionalSettingsSet ( 	
			Int16 dateformat,
			Int16 distanceunit,
			Int16 tempunit,
			Int16 timeformat)
        {
            // Sends four unit and format codes in the order date, distance, temperature, time;
            // THGRegionalSettingsGet returns them in the same order.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 69;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(dateformat);
			command.AddParameter(distanceunit);
			command.AddParameter(tempunit);
			command.AddParameter(timeformat);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Gets the regional settings of the IR Configuration 
        /// Monitor and corresponds to the Regional Settings 
        /// in the Main Preferences of Nexus .
        /// </summary>
        /// <param name="dateformat">Date format</param>
        /// <param name="distanceunit">Distance unit</param>
        /// <param name="tempunit">Temperature unit</param>
        /// <param name="timeformat">Time format</param>
        /// @exception SDKException
        public void THGRegionalSettingsGet ( 	
			ref Int16 dateformat,
			ref Int16 distanceunit,
			ref Int16 tempunit,
			ref Int16 timeformat)
        {
            // No command parameters are sent; the four codes come back in the same order
            // THGRegionalSettingsSet sends them.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 70;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(dateformat);
			response.AddParameter(distanceunit);
			response.AddParameter(tempunit);
			response.AddParameter(timeformat);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			dateformat = (Int16)response.Parameters[0];
			distanceunit = (Int16)response.Parameters[1];
			tempunit = (Int16)response.Parameters[2];
			timeformat = (Int16)response.Parameters[3];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the parameters of Alarm Digital Inputs and corresponds 
        /// to the Digital Inputs option of the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="diginput">Digital input index</param>
        /// <param name="enable">Digital input enable</param>
        /// <param name="high">Digital input high flag</param>
        /// @exception SDKException
        public void THGAlarmDigitalInputSet ( 	
			Int16 diginput,
			Int16 enable,
			Int16 high)
        {
            // diginput selects the input; enable and high follow it as Int16 flags.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 71;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(diginput);
			command.AddParameter(enable);
			command.AddParameter(high);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Gets the parameters of Alarm Digital Inputs and corresponds 
        /// to the Digital Inputs option of the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="diginput">Digital input index</param>
        /// <param name="enable">Digital input enable</param>
        /// <param name="high">Digital input high flag</param>
        /// @exception SDKException
        public void THGAlarmDigitalInputGet ( 	
			Int16 diginput,
			ref Int16 enable,
			ref Int16 high)
        {
            // Getter for SubFunction 72; slot 0 holds enable and slot 1 holds high.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 72;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(diginput);

			response.AddParameter(enable);
			response.AddParameter(high);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			enable = (Int16)response.Parameters[0];
			high = (Int16)response.Parameters[1];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Sets the parameters of Alarm TempSensor and corresponds 
        /// to the TempSensor option of the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="enable">Enable</param>
        /// <param name="condition">Condition</param>
        /// <param name="duration">Duration</param>
        /// <param name="hysteresis">Hysteresis</param>
        /// <param name="value">Value</param>
        /// @exception SDKException
        public void THGAlarmTempSensorSet ( 	
			Int16 enable,
			Int16 condition,
			Int16 duration,
			float hysteresis,
			float value)
        {
            // Three Int16s (enable, condition, duration) are followed by two floats (hysteresis,
            // value); THGAlarmTempSensorGet mirrors this layout.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 73;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(enable);
			command.AddParameter(condition);
			command.AddParameter(duration);
			command.AddParameter(hysteresis);
			command.AddParameter(value);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Gets the parameters of Alarm TempSensor and corresponds 
        /// to the TempSensor option of the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="enable">Enable</param>
        /// <param name="condition">Condition</param>
        /// <param name="duration">Duration</param>
        /// <param name="hysteresis">Hysteresis</param>
        /// <param name="value">Value</param>
        /// @exception SDKException
        public void THGAlarmTempSensorGet ( 	
			ref Int16 enable,
			ref Int16 condition,
			ref Int16 duration,
			ref float hysteresis,
			ref float value)
        {
            // No keys are sent, so the temperature sensor alarm is treated as a single setting.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 74;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			response.AddParameter(enable);
			response.AddParameter(condition);
			response.AddParameter(duration);
			response.AddParameter(hysteresis);
			response.AddParameter(value);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			enable = (Int16)response.Parameters[0];
			condition = (Int16)response.Parameters[1];
			duration = (Int16)response.Parameters[2];
			hysteresis = (float)response.Parameters[3];
			value = (float)response.Parameters[4];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Resets the IR Redicometric information from the IR 
        /// camera.
        /// </summary>
        /// @exception SDKException
        public void THGResetObjectParametersSet ( )
        {
            // Sends no parameters and reads none back; only the return code reports the outcome.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 75;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the temperature of a Spot item & corresponds 
        /// to the Spot Temperature option in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="index">Spot index </param>
        /// <param name="temperature">Spot temperature</param>
        /// @exception SDKException
        public void THGSpotTemperatureGet ( 	
			Int16 refmode,
			Int16 index,
			ref float temperature)
        {
            // Returns one float for the spot; refmode and index select it in the same way as in
            // THGSpotEnableSet.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 76;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(index);

			response.AddParameter(temperature);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			temperature = (float)response.Parameters[0];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


		///
        /// <summary>
        /// Retrieves the temperature of a Box item & corresponds 
        /// to the Box Temperature option in the Main Preferences 
        /// of Nexus .
        /// </summary>
        /// <param name="refmode">Reference mode </param>
        /// <param name="index">Box index </param>
        /// <param name="avgtemperature">Box average temp</param>
        /// <param name="maxtemperature">Box maximum temp</param>
        /// <param name="mintemperature">Box minimum temp</param>
        /// <param name="mediantemperature">Box median temp</param>
        /// @exception SDKException
        public void THGAreaTemperatureGet ( 	
			Int16 refmode,
			Int16 index,
			ref float avgtemperature,
			ref float maxtemperature,
			ref float mintemperature,
			ref float mediantemperature)
        {
            // Four floats come back in the order average, max, min, median, which differs from the
            // order a caller might expect from the names.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 77;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			command.AddParameter(refmode);
			command.AddParameter(index);

			response.AddParameter(avgtemperature);
			response.AddParameter(maxtemperature);
			response.AddParameter(mintemperature);
			response.AddParameter(mediantemperature);

			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + RADIOMETRIC_INITIAL_CHECKER_INTERVAL);

			// Repackage the response parameters 
			avgtemperature = (float)response.Parameters[0];
			maxtemperature = (float)response.Parameters[1];
			mintemperature = (float)response.Parameters[2];
			mediantemperature = (float)response.Parameters[3];

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }


        /**
         * Stores a snapshot in VALVOBEX Share.
         * @param format One of the values:
         * <br/>SNAPSHOT_FORMAT_BEST_QUALITY - Store the snapshot in global image.
         * @param id The id of the stored snapshot.
         * @exception SDKException
         * */
        public void THGSnapshotStore(short format, ref string id)
        {
            // This and THGDataAvailableGet use Id and server without "this.", but they address the
            // same members as the rest of the class.
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 78;
            command.DeviceType = 5;
            command.DeviceId = Id;

            // format is sent as a short, which is the same type as Int16 elsewhere in this class.
            command.AddParameter(format);

			// Initialize the return with the defaults so
			// that it doesn't bomb.
			response.AddParameter(id);

            // Waits for the server timeout plus 400, the shorter margin, rather than
            // RADIOMETRIC_INITIAL_CHECKER_INTERVAL.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout + 400);

            // Repackage the response parameters 
            id = (string)response.Parameters[0];

            // id has already been replaced with the reply's string by this point, even when this
            // check throws.
            if (response.ReturnCode != 0)
                throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
        }


        /**
         * Gets data available within radiometric file.
         * @param data( Bit map ) One of Radiometric data types:
         * <br/>THERMOGRAPHIC_RADIOMETRIC_DATA_TYPE_SNAPSHOTS
         * <br/>THERMOGRAPHIC_RADIOMETRIC_DATA_TYPE_ALARMS
         * <br/>THERMOGRAPHIC_RADIOMETRIC_DATA_TYPE_PALETTE_ISOTHERMS
         * <br/>THERMOGRAPHIC_RADIOMETRIC_DATA_TYPE_SNAPSHOT_AZIMUTH_ELEVATION
         * <br/>THERMOGRAPHIC_RADIOMETRIC_DATA_TYPE_ALARMS_AZIMUTH_ELEVATION
         * <br/>THERMOGRAPHIC_RADIOMETRIC_DATA_TYPE_INFO
         * @exception SDKException
         * */
        public void THGDataAvailableGet(ref short data)
        {
            Message command = new Message();
            Message response = new Message();
            // data is a bit map, so a caller should test individual bits rather than compare the
            // whole value with a single constant.
            command.Function = 23;
            command.SubFunction = 79;
            command.DeviceType = 5;
            command.DeviceId = Id;

			// The seed is a short, so the reply slot is read back as a short.
			response.AddParameter(data);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout + 400);

            // Repackage the response parameters
            data = (short)response.Parameters[0];

            if (response.ReturnCode != 0)
                throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
        }


		///
        /// <summary>
        /// Sets the alarm on acknowledged state.
        /// </summary>
        /// <param name="alarmid">Identifier for the alarm whose Acknowledged status is to be set.</param>
        /// <param name="ack">Flag for setting the Acknowledged status of the alarm. 1 - set alarm to Acknowledged; 0 - otherwise.</param>
        /// @exception SDKException
        public void THGAckAlarmSet ( 	
			Int16 alarmid,
			Int16 ack)
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = 23;
            command.SubFunction = 80;
            command.DeviceType = 5;
            command.DeviceId = this.Id;

			// alarmid is sent before ack; per the summary, ack is 1 to set Acknowledged and 0
			// otherwise.
			command.AddParameter(alarmid);
			command.AddParameter(ack);

			// Uses the plus-400 margin, like the first group of calls in this class.
			SDK.SendCommand(this.server.TCPSocket, command, ref response, server.Timeout  + 400);

			if (response.ReturnCode != 0)
				throw new SDKException ((Int16)(response.ReturnCode + SDKException.S_BASE)) ;
        }
    }
}
