/*
 * uint bit flags naming module kinds, one bit each from 0x1 up to 0x40000. None, COMMON and
 * COMMON_SINGLE are all zero, and Simulation aliases Simulator.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   using System;

   [Flags]
   public enum SystemModuleType : uint
   {
      None = 0x0,
      COMMON = None,
      COMMON_SINGLE = None,
      ManagementServer = 0x1,
      TrackEngine = 0x2,
      ClientUi = 0x4,
      ToolManager = 0x8,
      Simulator = 0x10,
      Simulation = Simulator,
      VideoClient = 0x20,

      Highways = 0x40, 
      Security = 0x80, 

      WebClientUI = 0x100,
      CameraController = 0x200,
      ScoutClientUI = 0x400,
      Map = 0x800,
      XSeries = 0x1000,
      LocalSensorModule = 0x2000,
      MessageBroker = 0x4000,

      /// <summary>
      /// 1 &lt;&lt; 15 equals 0x8000, filling the bit between MessageBroker (0x4000) and
      /// IntegrationClient (0x10000).
      /// </summary>
      ThirdParty = 1 << 15,   // Room for expansion

      IntegrationClient = 0x00010000,
      ImageServer = 0x00020000,
      MobileServer = 0x00040000,

      /// <summary>
      /// All equals 0x87FF, covering bits 0x1 to 0x400 plus 0x8000. Map, XSeries,
      /// LocalSensorModule, MessageBroker, IntegrationClient, ImageServer and MobileServer fall
      /// outside it.
      /// </summary>
      All = ManagementServer | TrackEngine | ClientUi | ToolManager | Simulator | VideoClient | Highways | Security | WebClientUI | CameraController | ScoutClientUI | ThirdParty,
   }
}
