/*
 * Wraps remote server operations as blocking request/response exchanges over the device's TCP
 * socket. Each method builds a new request Message from a function group code, a sub-function
 * code, the server device type and this instance's Id, then appends its inputs in a fixed order.
 * When outputs are expected, it adds the caller's current ref values to a response Message in the
 * order they will be read back. Both messages go to SDK.SendCommand, which waits Timeout plus 400,
 * or plus 4000 for MacroScriptExecuteFile. Outputs are then copied into the ref arguments by
 * position, and a non-zero ReturnCode becomes an SDKException offset by S_BASE. The only shared
 * state used is TCPSocket, Id and Timeout, and no method here requires another to run first.
 */
using System;
using System.Net.Sockets;

namespace VALVOBEX.Nexus.SDK
  {
  //****************************************

  public partial class Server : Device
    {
    //----------------------------------------

    public void UDPClientRegister( Int16 port, ref Int16 token )
      {
      // Sub-function 1 of function group 3. UDPClientRegister2 sends the same pair of codes and
      // the same single port parameter; this variant differs only in reading an Int16 token back.
      const byte UdpClientRegister = 1;
      const byte UdpClientRegister_Req = 0x3;


      // Both messages are created fresh on every call, so nothing from an earlier exchange carries
      // over. Because response is passed by ref, SendCommand can replace the instance, so results
      // are read from the variable after the call.
      Message request = new Message();
      Message response = new Message();
      request.Function = UdpClientRegister_Req;
      request.SubFunction = UdpClientRegister;
      // Every request in this file addresses the server itself: DeviceType is the Server member of
      // DeviceTypes and DeviceId is this object's Id.
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      // Request parameters are positional, so each AddParameter call fixes the slot a value
      // occupies; here the port is the only one, at index 0.
      request.AddParameter( port );
      // The caller's incoming token is added to the response, so the response holds an Int16 at
      // index 0, the slot read back after the call.
      response.AddParameter( token );

      // Sends over the shared TCPSocket and blocks until SendCommand returns. The wait is the
      // configurable Timeout plus a fixed 400, so a Timeout of 1000 gives 1400.
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      // The token is copied out before ReturnCode is checked, so on a failing call the caller's
      // variable is still overwritten with whatever the response holds at index 0 before the
      // exception is thrown.
      token = (Int16) response.Parameters[ 0 ];
      // Zero is the only code treated as success; any other value, positive or negative, raises.
      if ( response.ReturnCode != 0 )
        {
        // Device return codes are moved into the SDK's exception number space by adding S_BASE and
        // narrowing to Int16. For example, a ReturnCode of 3 becomes S_BASE + 3. In an unchecked
        // context, a sum outside the Int16 range wraps.
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Registers the port like UDPClientRegister, with identical function and sub-function codes,
    /// but adds nothing to the response and reads no result, so only the return code is inspected.
    /// </summary>
    public void UDPClientRegister2( Int16 port )
      {
      const byte UdpClientRegister2 = 1;
      const byte UdpClientRegister2_Req = 0x3;


      Message request = new Message();
      request.Function = UdpClientRegister2_Req;
      request.SubFunction = UdpClientRegister2;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( port );

      // For calls with no outputs, the response is created empty after the request is built, and
      // only its ReturnCode is examined afterwards.
      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sub-function 2 of group 3 and the counterpart of both register calls. It sends no parameters
    /// at all, only the header fields set below.
    /// </summary>
    public void UDPClientUnregister()
      {
      const byte UdpClientUnregister = 2;
      const byte UdpClientUnregister_Req = 0x3;


      Message request = new Message();
      request.Function = UdpClientUnregister_Req;
      request.SubFunction = UdpClientUnregister;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }


    /// <summary>
    /// First of the group 4 calls here. The network configuration comes back as one string, which
    /// the caller parses if needed.
    /// </summary>
    public void NetworkConfigGet( ref string config )
      {
      const byte NetworkConfigGet = 2;
      const byte NetworkConfigGet_Req = 0x4;


      Message request = new Message();
      Message response = new Message();
      request.Function = NetworkConfigGet_Req;
      request.SubFunction = NetworkConfigGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( config );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      // The string is read from index 0 of the response before the return code is tested, matching
      // the order every getter in this file uses.
      config = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sub-function 3 of group 4. The result arrives as one string at index 0 and replaces the
    /// caller's value.
    /// </summary>
    public void LastNMEAGet( ref string status )
      {
      const byte GpsLastNemaSentenceGet = 3;
      const byte GpsLastNemaSentenceGet_Req = 0x4;


      Message request = new Message();
      Message response = new Message();
      request.Function = GpsLastNemaSentenceGet_Req;
      request.SubFunction = GpsLastNemaSentenceGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( status );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      status = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Int16 result read from index 0. The meaning of each number is set by the remote side and is
    /// not interpreted in this method.
    /// </summary>
    public void GetSensorType( ref Int16 sensortype )
      {
      const byte GetSensorType = 4;
      const byte GetSensorType_Req = 0x4;


      Message request = new Message();
      Message response = new Message();
      request.Function = GetSensorType_Req;
      request.SubFunction = GetSensorType;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( sensortype );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      sensortype = (Int16) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Same shape as GetSensorType under sub-function 5: no inputs and one Int16 output at index 0.
    /// </summary>
    public void GetHostType( ref Int16 hosttype )
      {

      const byte GetHostType = 5;
      const byte GetHostType_Req = 0x4;


      Message request = new Message();
      Message response = new Message();
      request.Function = GetHostType_Req;
      request.SubFunction = GetHostType;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( hosttype );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      hosttype = (Int16) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Two Int16 inputs, type then id, go out in that order, and the name comes back as a string at
    /// index 0. The camera set and get calls below use the same type and id pair shape.
    /// </summary>
    public void DriverNameGet( Int16 type, Int16 id, ref string name )
      {

      const byte DriverNameGet = 6;
      const byte DriverNameGet_Req = 0x4;


      Message request = new Message();
      Message response = new Message();
      request.Function = DriverNameGet_Req;
      request.SubFunction = DriverNameGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( type );
      request.AddParameter( id );
      response.AddParameter( name );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      name = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sub-function 7. Sends the pair in the same order ActiveCameraGet returns it, so values read
    /// from the getter can be passed straight back here.
    /// </summary>
    public void ActiveCameraSet( Int16 type, Int16 id )
      {
      const byte ActiveCameraSet = 7;
      const byte ActiveCameraSet_Req = 0x4;


      Message request = new Message();
      request.Function = ActiveCameraSet_Req;
      request.SubFunction = ActiveCameraSet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( type );
      request.AddParameter( id );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Both outputs are added to the response in type, id order and read back from indexes 0 and 1.
    /// Swapping either pair of lines would put each value into the other variable.
    /// </summary>
    public void ActiveCameraGet( ref Int16 type, ref Int16 id )
      {
      const byte ActiveCameraGet = 8;
      const byte ActiveCameraGet_Req = 0x4;


      Message request = new Message();
      Message response = new Message();
      request.Function = ActiveCameraGet_Req;
      request.SubFunction = ActiveCameraGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( type );
      response.AddParameter( id );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      type = (Int16) response.Parameters[ 0 ];
      // The id comes from slot 1 because it was added second; index 1 must exist in the response
      // for this read to succeed.
      id = (Int16) response.Parameters[ 1 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Header-only request with no parameters. To learn the resulting selection, follow with
    /// ActiveCameraGet.
    /// </summary>
    public void ActiveCameraToggle()
      {
      const byte ActiveCameraToggle = 9;
      const byte ActiveCameraToggle_Req = 0x4;


      Message request = new Message();
      request.Function = ActiveCameraToggle_Req;
      request.SubFunction = ActiveCameraToggle;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sub-functions 10 to 12 mirror 7 to 9 for the secondary camera: same parameter shapes under
    /// different codes.
    /// </summary>
    public void SecondaryCameraSet( Int16 type, Int16 id )
      {
      const byte SecondaryCameraSet = 10;
      const byte SecondaryCameraSet_Req = 0x4;


      Message request = new Message();
      request.Function = SecondaryCameraSet_Req;
      request.SubFunction = SecondaryCameraSet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( type );
      request.AddParameter( id );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Reads the secondary pair from indexes 0 and 1, exactly as ActiveCameraGet does.
    /// </summary>
    public void SecondaryCameraGet( ref Int16 type, ref Int16 id )
      {
      const byte SecondaryCameraGet = 11;
      const byte SecondaryCameraGet_Req = 0x4;


      Message request = new Message();
      Message response = new Message();
      request.Function = SecondaryCameraGet_Req;
      request.SubFunction = SecondaryCameraGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( type );
      response.AddParameter( id );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      type = (Int16) response.Parameters[ 0 ];
      // As with the active camera getter, both ref arguments are written before the return code is
      // checked.
      id = (Int16) response.Parameters[ 1 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Header-only, like ActiveCameraToggle, but under sub-function 12.
    /// </summary>
    public void SecondaryCameraToggle()
      {
      const byte SecondaryCameraToggle = 12;
      const byte SecondaryCameraToggle_Req = 0x4;


      Message request = new Message();
      request.Function = SecondaryCameraToggle_Req;
      request.SubFunction = SecondaryCameraToggle;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Five Int16 inputs in fixed order: type, storelocal, ftp, nfs, smb. Nothing labels them, so
    /// their position is the only thing that distinguishes them. Nothing is read back.
    /// </summary>
    public void SnapshotPush( Int16 type, Int16 storelocal, Int16 ftp, Int16 nfs, Int16 smb )
      {
      const byte SnapshotPush = 13;
      const byte SnapshotPush_Req = 0x4;


      Message request = new Message();
      request.Function = SnapshotPush_Req;
      request.SubFunction = SnapshotPush;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( type );
      request.AddParameter( storelocal );
      request.AddParameter( ftp );
      request.AddParameter( nfs );
      request.AddParameter( smb );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sub-functions 14 and 15 repeat the set and get shape of 7 and 8 under different codes, with
    /// the same type then id order.
    /// </summary>
    public void InitialActiveCameraSet( Int16 type, Int16 id )
      {
      const byte InitialActiveCameraSet = 14;
      const byte InitialActiveCameraSet_Req = 0x4;


      Message request = new Message();
      request.Function = InitialActiveCameraSet_Req;
      request.SubFunction = InitialActiveCameraSet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( type );
      request.AddParameter( id );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Same two-slot read as ActiveCameraGet, with type at index 0 and id at index 1.
    /// </summary>
    public void InitialActiveCameraGet( ref Int16 type, ref Int16 id )
      {
      const byte InitialActiveCameraGet = 15;
      const byte InitialActiveCameraGet_Req = 0x4;


      Message request = new Message();
      Message response = new Message();
      request.Function = InitialActiveCameraGet_Req;
      request.SubFunction = InitialActiveCameraGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( type );
      response.AddParameter( id );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      type = (Int16) response.Parameters[ 0 ];
      id = (Int16) response.Parameters[ 1 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Starts function group 5. The constant is written in decimal, while groups 3 and 4 use hex
    /// literals; both are plain byte values. The drive list arrives as one string, and any
    /// splitting is left to the caller.
    /// </summary>
    public void DiskDrivesGet( ref string drives )
      {

      const byte DiskDrivesGet = 1;
      const byte DiskDrivesGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = DiskDrivesGet_Req;
      request.SubFunction = DiskDrivesGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( drives );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      drives = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// The drive string is the only request parameter, and statistics come back as one string.
    /// Nothing here checks the drive value before sending it.
    /// </summary>
    public void DiskDriveStatsGet( string drive, ref string statistics )
      {

      const byte DiskDriveStatsGet = 2;
      const byte DiskDriveStatsGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = DiskDriveStatsGet_Req;
      request.SubFunction = DiskDriveStatsGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( drive );
      response.AddParameter( statistics );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      statistics = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// CPU usage is returned as a string rather than a number, so parsing it is the caller's job.
    /// </summary>
    public void CPUUsageGet( ref string usage )
      {

      const byte CPUUsageGet = 3;
      const byte CPUUsageGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = CPUUsageGet_Req;
      request.SubFunction = CPUUsageGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( usage );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      usage = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Three inputs in order: two Int16 values, enabled and fromdhcp, then the servers string.
    /// NTPConfigurationGet returns the same three in the same order.
    /// </summary>
    public void NTPConfigurationSet( Int16 enabled, Int16 fromdhcp, string servers )
      {
      const byte NTPConfigurationSet = 4;
      const byte NTPConfigurationSet_Req = 5;


      Message request = new Message();
      request.Function = NTPConfigurationSet_Req;
      request.SubFunction = NTPConfigurationSet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( enabled );
      request.AddParameter( fromdhcp );
      request.AddParameter( servers );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Three values are added to the response and three are read back, mixing Int16 and string.
    /// Each cast must match the type the response holds at that slot.
    /// </summary>
    public void NTPConfigurationGet( ref Int16 enabled, ref Int16 fromdhcp, ref string servers )
      {
      const byte NTPConfigurationGet = 5;
      const byte NTPConfigurationGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = NTPConfigurationGet_Req;
      request.SubFunction = NTPConfigurationGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( enabled );
      response.AddParameter( fromdhcp );
      response.AddParameter( servers );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      // Slots 0 and 1 are the two Int16 flags and slot 2 is the servers string, following the
      // order of the AddParameter calls above.
      enabled = (Int16) response.Parameters[ 0 ];
      fromdhcp = (Int16) response.Parameters[ 1 ];
      servers = (string) response.Parameters[ 2 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sends the command string as the single request parameter and reads one string back at index
    /// 0.
    /// </summary>
    public void SystemCommandExecute( string command, ref string commandreturn )
      {
      const byte SystemCommandExecute = 6;
      const byte SystemCommandExecute_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = SystemCommandExecute_Req;
      request.SubFunction = SystemCommandExecute;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( command );
      response.AddParameter( commandreturn );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      commandreturn = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Uptime as text. UpTimeSecondsGet and UpTimeSystemGet return Int32 values under sub-functions
    /// 10 and 11.
    /// </summary>
    public void UpTimeGet( ref string uptime )
      {

      const byte UpTimeGet = 7;
      const byte UpTimeGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = UpTimeGet_Req;
      request.SubFunction = UpTimeGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( uptime );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      uptime = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Takes an Int32 pid, the only 32-bit integer input in group 5, and returns thread information
    /// as a string.
    /// </summary>
    public void ThreadInfoGet( Int32 pid, ref string info )
      {

      const byte ThreadInfoGet = 8;
      const byte ThreadInfoGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = ThreadInfoGet_Req;
      request.SubFunction = ThreadInfoGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( pid );
      response.AddParameter( info );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      info = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Name-based counterpart of ThreadInfoGet. It has the same single-string output under the next
    /// sub-function code, 9.
    /// </summary>
    public void ThreadInfoByNameGet( string name, ref string info )
      {

      const byte ThreadInfoByNameGet = 9;
      const byte ThreadInfoByNameGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = ThreadInfoByNameGet_Req;
      request.SubFunction = ThreadInfoByNameGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( name );
      response.AddParameter( info );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      info = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Int32 output added to the response and read back at index 0 under sub-function 10. The cast
    /// is to Int32, unlike the Int16 reads elsewhere.
    /// </summary>
    public void UpTimeSecondsGet( ref Int32 uptime )
      {

      const byte UpTimeSecondsGet = 10;
      const byte UpTimeSecondsGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = UpTimeSecondsGet_Req;
      request.SubFunction = UpTimeSecondsGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( uptime );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      uptime = (Int32) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Same shape as UpTimeSecondsGet under sub-function 11; in this code the two differ only in
    /// that code.
    /// </summary>
    public void UpTimeSystemGet( ref Int32 uptime )
      {

      const byte UpTimeSystemGet = 11;
      const byte UpTimeSystemGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = UpTimeSystemGet_Req;
      request.SubFunction = UpTimeSystemGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( uptime );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      uptime = (Int32) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// No inputs; information about clients comes back as one string at index 0.
    /// </summary>
    public void ClientsInfoGet( ref string info )
      {

      const byte ClientsInfoGet = 12;
      const byte ClientsInfoGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = ClientsInfoGet_Req;
      request.SubFunction = ClientsInfoGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( info );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      info = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Three Int16 inputs (location, mediatype, index) and two outputs: total at index 0 and list
    /// at index 1. Since total is an Int16, any count it reports is limited by that type to 32767.
    /// </summary>
    public void MediaFileListGet( Int16 location, Int16 mediatype, Int16 index, ref Int16 total, ref string list )
      {

      const byte MediaFileListGet = 13;
      const byte MediaFileListGet_Req = 5;


      Message request = new Message();
      Message response = new Message();
      request.Function = MediaFileListGet_Req;
      request.SubFunction = MediaFileListGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( location );
      request.AddParameter( mediatype );
      request.AddParameter( index );
      response.AddParameter( total );
      response.AddParameter( list );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      // total is read before list because it was added to the response first; both are assigned
      // before the return code check.
      total = (Int16) response.Parameters[ 0 ];
      list = (string) response.Parameters[ 1 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Takes the same location and mediatype pair as MediaFileListGet, plus the file name as a
    /// third, string parameter.
    /// </summary>
    public void MediaFileRemove( Int16 location, Int16 mediatype, string name )
      {
      const byte MediaFileRemove = 14;
      const byte MediaFileRemove_Req = 5;


      Message request = new Message();
      request.Function = MediaFileRemove_Req;
      request.SubFunction = MediaFileRemove;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( location );
      request.AddParameter( mediatype );
      request.AddParameter( name );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Drops the name parameter of MediaFileRemove, so the request carries only location and
    /// mediatype. Nothing is returned, so the caller learns only success or an SDKException.
    /// </summary>
    public void MediaFileRemoveAll( Int16 location, Int16 mediatype )
      {
      const byte MediaFileRemoveAll = 15;
      const byte MediaFileRemoveAll_Req = 5;


      Message request = new Message();
      request.Function = MediaFileRemoveAll_Req;
      request.SubFunction = MediaFileRemoveAll;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( location );
      request.AddParameter( mediatype );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Starts function group 6. Runs a macro selected by an Int16 id; the outcome is reported only
    /// through ReturnCode.
    /// </summary>
    public void MacroScriptExecuteById( Int16 id )
      {
      const byte MacroScriptExecuteById = 1;
      const byte MacroScriptExecuteById_Req = 6;


      Message request = new Message();
      request.Function = MacroScriptExecuteById_Req;
      request.SubFunction = MacroScriptExecuteById;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( id );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// By-name counterpart of sub-function 1, sending a string instead of an Int16.
    /// </summary>
    public void MacroScriptExecuteByName( string name )
      {
      const byte MacroScriptExecuteByName = 2;
      const byte MacroScriptExecuteByName_Req = 6;


      Message request = new Message();
      request.Function = MacroScriptExecuteByName_Req;
      request.SubFunction = MacroScriptExecuteByName;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( name );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Id variant of the parameter query at sub-function 3. The name variant at 4 has the same
    /// single-string output.
    /// </summary>
    public void MacroScriptParametersGetById( Int16 id, ref string parameters )
      {

      const byte MacroScriptParametersGetById = 3;
      const byte MacroScriptParametersGetById_Req = 6;


      Message request = new Message();
      Message response = new Message();
      request.Function = MacroScriptParametersGetById_Req;
      request.SubFunction = MacroScriptParametersGetById;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( id );
      response.AddParameter( parameters );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      parameters = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sends the name as a string and reads the parameters string from index 0.
    /// </summary>
    public void MacroScriptParametersGetByName( string name, ref string parameters )
      {

      const byte MacroScriptParametersGetByName = 4;
      const byte MacroScriptParametersGetByName_Req = 6;


      Message request = new Message();
      Message response = new Message();
      request.Function = MacroScriptParametersGetByName_Req;
      request.SubFunction = MacroScriptParametersGetByName;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( name );
      response.AddParameter( parameters );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      parameters = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sends script code as one string parameter. Unlike MacroScriptExecuteCommand, it reads no
    /// output back.
    /// </summary>
    public void MacroScriptExecuteCode( string code )
      {

      const byte MacroScriptExecuteCode = 5;
      const byte MacroScriptExecuteCode_Req = 6;


      Message request = new Message();
      request.Function = MacroScriptExecuteCode_Req;
      request.SubFunction = MacroScriptExecuteCode;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( code );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Int16 status read at index 0; no inputs are sent.
    /// </summary>
    public void MacroScriptExecutionStatusGet( ref Int16 status )
      {

      const byte MacroScriptExecutionStatusGet = 6;
      const byte MacroScriptExecutionStatusGet_Req = 6;


      Message request = new Message();
      Message response = new Message();
      request.Function = MacroScriptExecutionStatusGet_Req;
      request.SubFunction = MacroScriptExecutionStatusGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( status );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      status = (Int16) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Header-only request under sub-function 7.
    /// </summary>
    public void MacroScriptExecutionAbort()
      {
      const byte MacroScriptExecutionAbort = 7;
      const byte MacroScriptExecutionAbort_Req = 6;


      Message request = new Message();
      request.Function = MacroScriptExecutionAbort_Req;
      request.SubFunction = MacroScriptExecutionAbort;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Header-only request under sub-function 8.
    /// </summary>
    public void MacroScriptInitialize()
      {
      const byte MacroScriptInitialize = 8;
      const byte MacroScriptInitialize_Req = 6;


      Message request = new Message();
      request.Function = MacroScriptInitialize_Req;
      request.SubFunction = MacroScriptInitialize;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// The list of script files comes back as one string at index 0.
    /// </summary>
    public void MacroScriptFileListGet( ref string list )
      {

      const byte MacroScriptFileListGet = 9;
      const byte MacroScriptFileListGet_Req = 6;


      Message request = new Message();
      Message response = new Message();
      request.Function = MacroScriptFileListGet_Req;
      request.SubFunction = MacroScriptFileListGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( list );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      list = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sends one string name; only the return code is checked.
    /// </summary>
    public void MacroScriptFileLoad( string name )
      {
      const byte MacroScriptFileLoad = 10;
      const byte MacroScriptFileLoad_Req = 6;


      Message request = new Message();
      request.Function = MacroScriptFileLoad_Req;
      request.SubFunction = MacroScriptFileLoad;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( name );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// The current file name is read from index 0 into the caller's variable.
    /// </summary>
    public void MacroScriptFileCurrentGet( ref string name )
      {

      const byte MacroScriptFileCurrentGet = 11;
      const byte MacroScriptFileCurrentGet_Req = 6;


      Message request = new Message();
      Message response = new Message();
      request.Function = MacroScriptFileCurrentGet_Req;
      request.SubFunction = MacroScriptFileCurrentGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( name );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      name = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// The ref parameter is named response, and a local cannot reuse a parameter's name, so the
    /// Message is called response1. Every response read and the ReturnCode check go through
    /// response1.
    /// </summary>
    public void MacroScriptExecuteCommand( string command, ref string response )
      {

      const byte MacroScriptExecuteCommand = 12;
      const byte MacroScriptExecuteCommand_Req = 6;


      Message request = new Message();
      Message response1 = new Message();
      request.Function = MacroScriptExecuteCommand_Req;
      request.SubFunction = MacroScriptExecuteCommand;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( command );
      response1.AddParameter( response );

      SDK.SendCommand( this.TCPSocket, request, ref response1, Timeout + 400 );

      // Writes the returned string into the caller's response argument before the return code is
      // tested, as in the other getters.
      response = (string) response1.Parameters[ 0 ];
      if ( response1.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response1.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// filename, fileheader and blocking go out in that order, and the output string comes back at
    /// index 0.
    /// </summary>
    public void MacroScriptExecuteFile( string filename, string fileheader, Int16 blocking, ref string fileoutput )
      {

      const byte MacroScriptExecuteFile = 13;
      const byte MacroScriptExecuteFile_Req = 6;


      Message request = new Message();
      Message response = new Message();
      request.Function = MacroScriptExecuteFile_Req;
      request.SubFunction = MacroScriptExecuteFile;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( filename );
      request.AddParameter( fileheader );
      request.AddParameter( blocking );
      response.AddParameter( fileoutput );

      // The only call here that adds 4000 rather than 400 to Timeout. For example, a Timeout of
      // 1000 waits up to 5000.
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 4000 );

      fileoutput = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Function group 7. One platform string goes out; four strings (model, version, url, info) are
    /// added to the response in that order.
    /// </summary>
    public void UIDefinitionGet( string platform, ref string model, ref string version, ref string url, ref string info )
      {
      const byte UIDefinitionGet = 1;
      const byte UIDefinitionGet_Req = 7;


      Message request = new Message();
      Message response = new Message();
      request.Function = UIDefinitionGet_Req;
      request.SubFunction = UIDefinitionGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( platform );
      response.AddParameter( model );
      response.AddParameter( version );
      response.AddParameter( url );
      response.AddParameter( info );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      // Indexes 0 to 3 follow the order the four outputs were added, so all four ref arguments are
      // written before ReturnCode is examined.
      model = (string) response.Parameters[ 0 ];
      version = (string) response.Parameters[ 1 ];
      url = (string) response.Parameters[ 2 ];
      info = (string) response.Parameters[ 3 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Function group 8. Sends a button as Int16 and a time as Int32. JCUButtonReleased sends the
    /// same pair under sub-function 2.
    /// </summary>
    public void JCUButtonPressed( Int16 button, Int32 time )
      {
      const byte JCUButtonPressed = 1;
      const byte JCUButtonPressed_Req = 8;


      Message request = new Message();
      request.Function = JCUButtonPressed_Req;
      request.SubFunction = JCUButtonPressed;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( button );
      request.AddParameter( time );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Same two-parameter layout as JCUButtonPressed, differing only in sub-function code.
    /// </summary>
    public void JCUButtonReleased( Int16 button, Int32 time )
      {
      const byte JCUButtonReleased = 2;
      const byte JCUButtonReleased_Req = 8;


      Message request = new Message();
      request.Function = JCUButtonReleased_Req;
      request.SubFunction = JCUButtonReleased;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( button );
      request.AddParameter( time );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Six parameters alternate axis and float value: axis1, value1, axis2, value2, axis3, value3.
    /// Grouping all axes first would change which value pairs with which axis.
    /// </summary>
    public void JCU3AxisState( Int16 axis1, float value1, Int16 axis2, float value2, Int16 axis3, float value3 )
      {
      const byte JCU3AxisState = 3;
      const byte JCU3AxisState_Req = 8;


      Message request = new Message();
      request.Function = JCU3AxisState_Req;
      request.SubFunction = JCU3AxisState;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( axis1 );
      request.AddParameter( value1 );
      request.AddParameter( axis2 );
      request.AddParameter( value2 );
      request.AddParameter( axis3 );
      request.AddParameter( value3 );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Single-axis form of JCU3AxisState, sending one axis and value pair under sub-function 4.
    /// </summary>
    public void JCUAxisState( Int16 axis, float value )
      {
      const byte JCUAxisState = 4;
      const byte JCUAxisState_Req = 8;


      Message request = new Message();
      request.Function = JCUAxisState_Req;
      request.SubFunction = JCUAxisState;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( axis );
      request.AddParameter( value );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sends id and buttonevent, both Int16, in that order; nothing is read back.
    /// </summary>
    public void JCUConfigButtonEvent( Int16 id, Int16 buttonevent )
      {
      const byte JCUConfigButtonEvent = 5;
      const byte JCUConfigButtonEvent_Req = 8;


      Message request = new Message();
      request.Function = JCUConfigButtonEvent_Req;
      request.SubFunction = JCUConfigButtonEvent;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( id );
      request.AddParameter( buttonevent );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Set, get and toggle of a button action use sub-functions 6, 7 and 8, each keyed by the Int16
    /// id.
    /// </summary>
    public void JCUConfigButtonActionSet( Int16 id, Int16 action )
      {
      const byte JCUConfigButtonActionSet = 6;
      const byte JCUConfigButtonActionSet_Req = 8;


      Message request = new Message();
      request.Function = JCUConfigButtonActionSet_Req;
      request.SubFunction = JCUConfigButtonActionSet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( id );
      request.AddParameter( action );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// id is the request's only parameter, and the Int16 action is read back from index 0 of the
    /// response.
    /// </summary>
    public void JCUConfigButtonActionGet( Int16 id, ref Int16 action )
      {
      const byte JCUConfigButtonActionGet = 7;
      const byte JCUConfigButtonActionGet_Req = 8;


      Message request = new Message();
      Message response = new Message();
      request.Function = JCUConfigButtonActionGet_Req;
      request.SubFunction = JCUConfigButtonActionGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( id );
      response.AddParameter( action );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      // Assigned before the return code check, so a failed call still overwrites action.
      action = (Int16) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Sends only the id; to see the resulting action, follow with JCUConfigButtonActionGet.
    /// </summary>
    public void JCUConfigButtonActionToggle( Int16 id )
      {
      const byte JCUConfigButtonActionToggle = 8;
      const byte JCUConfigButtonActionToggle_Req = 8;


      Message request = new Message();
      request.Function = JCUConfigButtonActionToggle_Req;
      request.SubFunction = JCUConfigButtonActionToggle;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( id );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Returns the action as a string name rather than the Int16 JCUConfigButtonActionGet gives.
    /// </summary>
    public void JCUConfigButtonActionNameGet( Int16 id, ref string action )
      {
      const byte JCUConfigButtonActionNameGet = 9;
      const byte JCUConfigButtonActionNameGet_Req = 8;


      Message request = new Message();
      Message response = new Message();
      request.Function = JCUConfigButtonActionNameGet_Req;
      request.SubFunction = JCUConfigButtonActionNameGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( id );
      response.AddParameter( action );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      action = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Same id-in, string-out shape as JCUConfigButtonActionNameGet under sub-function 10.
    /// </summary>
    public void JCUConfigButtonActionOptionNameGet( Int16 id, ref string name )
      {
      const byte JCUConfigButtonActionOptionNameGet = 10;
      const byte JCUConfigButtonActionOptionNameGet_Req = 8;


      Message request = new Message();
      Message response = new Message();
      request.Function = JCUConfigButtonActionOptionNameGet_Req;
      request.SubFunction = JCUConfigButtonActionOptionNameGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( id );
      response.AddParameter( name );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      name = (string) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// JCUShiftOn and JCUShiftOff carry the same Int16 shift argument, under codes 11 and 12.
    /// </summary>
    public void JCUShiftOn( Int16 shift )
      {
      const byte JCUShiftOn = 11;
      const byte JCUShiftOn_Req = 8;


      Message request = new Message();
      request.Function = JCUShiftOn_Req;
      request.SubFunction = JCUShiftOn;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( shift );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Mirror of JCUShiftOn with sub-function 12.
    /// </summary>
    public void JCUShiftOff( Int16 shift )
      {
      const byte JCUShiftOff = 12;
      const byte JCUShiftOff_Req = 8;


      Message request = new Message();
      request.Function = JCUShiftOff_Req;
      request.SubFunction = JCUShiftOff;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( shift );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Set, get and toggle for pilot mode use codes 13, 14 and 15. onoff is passed as an Int16, not
    /// a bool.
    /// </summary>
    public void JCUPilotModeSet( Int16 onoff )
      {
      const byte JCUPilotModeSet = 13;
      const byte JCUPilotModeSet_Req = 8;


      Message request = new Message();
      request.Function = JCUPilotModeSet_Req;
      request.SubFunction = JCUPilotModeSet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      request.AddParameter( onoff );

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Reads onoff back as an Int16 from index 0.
    /// </summary>
    public void JCUPilotModeGet( ref Int16 onoff )
      {
      const byte JCUPilotModeGet = 14;
      const byte JCUPilotModeGet_Req = 8;


      Message request = new Message();
      Message response = new Message();
      request.Function = JCUPilotModeGet_Req;
      request.SubFunction = JCUPilotModeGet;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;
      response.AddParameter( onoff );

      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      // Written before the return code check, like every other getter in this file.
      onoff = (Int16) response.Parameters[ 0 ];
      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }

    /// <summary>
    /// Header-only request, the last sub-function used in group 8 here.
    /// </summary>
    public void JCUPilotModeToggle()
      {
      const byte JCUPilotModeToggle = 15;
      const byte JCUPilotModeToggle_Req = 8;


      Message request = new Message();
      request.Function = JCUPilotModeToggle_Req;
      request.SubFunction = JCUPilotModeToggle;
      request.DeviceType = (byte) DeviceTypes.Server; //Server device
      request.DeviceId = Id;

      Message response = new Message();
      SDK.SendCommand( this.TCPSocket, request, ref response, Timeout + 400 );

      if ( response.ReturnCode != 0 )
        {
        throw new SDKException( (Int16) ( response.ReturnCode + SDKException.S_BASE ) );
        }
      }
    }

  } //End of namespace
