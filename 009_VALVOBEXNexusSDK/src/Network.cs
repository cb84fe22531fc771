using System.Collections.Generic;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// The set of Nexus servers an application works with. An active server watches its own
    /// health: without $SERVER notifications it decays to Unavailable and reconnects.
    /// </summary>
    public class Network
    {
        private readonly List<Server> activeServers = new List<Server>();

        public void AddActiveServer(Server server)
        {
            lock (activeServers)
            {
                if (server == null || activeServers.Contains(server)) { return; }
                activeServers.Add(server);
            }
            server.Active = true;
        }

        /// <summary>
        /// Disconnects every active server and forgets it.
        /// </summary>
        public void RemoveAllActiveServers()
        {
            Server[] servers;
            lock (activeServers)
            {
                servers = activeServers.ToArray();
                activeServers.Clear();
            }
            foreach (Server server in servers)
            {
                server.Active = false;
                server.Disconnect();
            }
        }

        public void End()
        {
            RemoveAllActiveServers();
        }
    }
}
