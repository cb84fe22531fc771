using System;
using System.Threading.Tasks;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.CameraProvider.Common.Milestone.Server
{
    /// <summary>
    /// Logs into the Milestone Server. To communicate with other calls
    /// to the server, different calls would need their own connection with
    /// a separate session token.
    /// </summary>
    public interface IMilestoneServerConnection
    {
        /// <summary>
        /// Information about the current login
        /// </summary>
        MilestoneServer.LoginInfo LoginInfo { get; }

        /// <summary>
        /// The server
        /// </summary>
        MilestoneServer.ServerCommandServiceClient Server { get; set; }

        /// <summary>
        /// Log in to the server to be able to communicate to other webcalls
        /// </summary>
        /// <param name="integrationId">Unique ID of the client</param>
        /// <param name="version">Version number</param>
        /// <param name="integrationName">Name of the connecting client</param>
        /// <returns>
        /// The LoginInfo class with a token that may be used to send 
        /// further webservice calls to the server
        /// </returns>
        Task<MilestoneServer.LoginInfo> Login(Guid integrationId = default(Guid), string version = null, string integrationName = null);

        /// <summary>
        /// Logout from the server
        /// </summary>
        void Logout();
    }
}
