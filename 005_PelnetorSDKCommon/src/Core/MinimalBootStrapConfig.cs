using System;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    // do not change this class!!! This is the bootstrap process that has to remain backwards compatible!! Create another class for new additions and use IRegisterTypes
    //NOTE: *All* configurable IConfiguration will come after the intial connection and module successfully login to the server
    //NOTE: This will only ever need contain data for the connection process this module will not know anything about the other feed
    public class MinimalBootStrapConfig : IMinimalBootStrapConfig
    {
        public MinimalBootStrapConfig()
        {
            ModuleId = Guid.NewGuid();
            UseTls = true;
            UseCompression = true;
            ServerAddress = "127.0.0.1";
            ServerPort = 6317;
            ClientFeatures = ClientFeature.All;
            MulticastInterface = "0.0.0.0";
            MulticastAddress = "0.0.0.0";
            MulticastPort = 6317;
            NetworkCredentials = "<network-credentials-hash>";
            MulticastRetryCount = 12;
            Language = "Default";
        }

        public Guid ModuleId { get; set; }
        public string ServiceName { get; set; }
        public string ServerAddress { get; set; }
        public ushort ServerPort { get; set; }
        public bool UseTls { get; set; }
        public bool UseCompression { get; set; }

        public string MulticastInterface { get; set; }
        public string MulticastAddress { get; set; }
        public ushort MulticastPort { get; set; }
        public int MulticastRetryCount { get; set; }
        public bool MulticastEnabled
        {
            get
            {
                if (string.IsNullOrEmpty(MulticastAddress)) return false;
                var multiParts = MulticastAddress.Split(',');
                if (multiParts.Length > 1) return false;
                return !MulticastAddress.Contains("0.0.0.0");
            }
        }
        public bool UnicastEnabled
        {
            get
            {
                if (string.IsNullOrEmpty(MulticastAddress)) return false;
                var multiParts = MulticastAddress.Split(',');
                if (multiParts.Length != 2) return false;
                return !MulticastAddress.Contains("0.0.0.0");
            }
        }

        public uint Rank { get; set; }

        // Features that the server wants from this client, it's not an ability of the client
        public SystemModuleType ModuleType { get; set; }
        public ClientFeature ClientFeatures { get; set; }

        public string NetworkCredentials { get; set; }
        public string Language { get; set; }
    }
}
