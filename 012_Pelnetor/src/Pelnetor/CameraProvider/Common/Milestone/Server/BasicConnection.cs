using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace Pelnetor.CameraProvider.Common.Milestone.Server
{
    /// <summary>
    /// Holds a session with the management server and logs in again before the token's time to live
    /// runs out, so callers keep a valid token without polling.
    /// </summary>
    public class BasicConnection : IMilestoneServerConnection
    {
        private Timer _tokenExpireTimer;

        /// <summary>
        /// Server we're connected to.
        /// </summary>
        /// <value>The server.</value>
        public MilestoneServer.ServerCommandServiceClient Server { get; set; }

        /// <summary>
        /// Login information returned by the Mile server.
        /// </summary>
        /// <value>The login info.</value>
        public MilestoneServer.LoginInfo LoginInfo { get; private set; }

        /// <summary>
        /// Token for identifying this "instance" of us
        /// </summary>
        private readonly Guid _thisInstance = Guid.NewGuid();

        public BasicConnection(string username, string password, string hostname, int port)
        {
            if (hostname.StartsWith("http://"))
                hostname = hostname.Substring("http://".Length);

            var timeout = TimeSpan.FromMinutes(1);

            Uri address = new Uri($"https://{hostname}:{port}/ManagementServer/ServerCommandService.svc");
            Server = new MilestoneServer.ServerCommandServiceClient(GetBindingForEndpoint(timeout), new EndpointAddress(address));
            Server.ClientCredentials.UserName.UserName = username;
            Server.ClientCredentials.UserName.Password = password;
            // Chain trust means the server certificate must chain to a trusted root; a self-signed
            // certificate fails the call.
            Server.ClientCredentials.ServiceCertificate.SslCertificateAuthentication = new X509ServiceCertificateAuthentication()
            {
                CertificateValidationMode = X509CertificateValidationMode.ChainTrust
            };
        }

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
        /// <summary>
        /// The optional arguments are not used. Returns null instead of throwing when the login
        /// fails.
        /// </summary>
        public async Task<MilestoneServer.LoginInfo> Login(Guid integrationId = default(Guid), string version = null, string integrationName = null)
        {
            // An empty old token asks for a fresh session; a non-empty one renews the existing
            // session.
            string oldToken = "";
            if (this.LoginInfo != null)
                oldToken = this.LoginInfo?.Token;
            try
            {
                LoginInfo = await Server.LoginAsync(_thisInstance, oldToken);
                // TimeToLive is in microseconds; dividing by 1000 gives milliseconds, e.g.
                // 3,600,000,000 µs becomes 3,600,000 ms.
                var expires = TimeSpan.FromMilliseconds(LoginInfo.TimeToLive.MicroSeconds / 1000.0);
                double totalExpireMs = expires.TotalMilliseconds;
                // Renews 30 seconds early when the lifetime exceeds one minute, e.g. 3,600,000 ms
                // fires at 3,570,000 ms; shorter lifetimes fire right at expiry.
                totalExpireMs = totalExpireMs > 60000 ? totalExpireMs - 30000 : totalExpireMs;
                // One-shot timer: each successful renewal creates the next timer from the new time
                // to live.
                _tokenExpireTimer = new Timer(o =>
                {
                    // The task is not awaited, so the exception thrown on a failed refresh is
                    // never seen by the timer thread.
                    TokenExpireTimer_Callback().ConfigureAwait(false);
                }, null, (int)totalExpireMs, Timeout.Infinite);
            }
            catch (Exception)
            {
                // A failed login clears the session, so a later refresh sends an empty old token.
                LoginInfo = null;
            }

            return LoginInfo;
        }
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

        /// <summary>
        /// Executes a logout of the current connection
        /// </summary>
        public void Logout()
        {
            // The logout call is not awaited; the local state and timer are cleared right away
            // regardless of its result.
            if (this.LoginInfo != null)
                Server.LogoutAsync(_thisInstance, this.LoginInfo.Token);

            LoginInfo = null;
            CancelCallbackTimer();
        }

        /// <summary>
        /// Retrieves pre-configured and authenticated binding for specified endpoint
        /// </summary>
        /// <param name="timeout">Timeout for connection</param>
        /// <returns>Binding ready to use for connection</returns>
        private static Binding GetBindingForEndpoint(TimeSpan timeout)
        {
            BasicHttpBinding binding = new BasicHttpBinding()
            {
                // Transport security with a username and password
                Security =
                {
                   Mode = BasicHttpSecurityMode.Transport,
                   Transport = {ClientCredentialType = HttpClientCredentialType.Basic}
                },

                //Changes the max message size to unlimited
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = 2147483647,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                AllowCookies = true,

                //Set timeout values to what is passed in
                ReceiveTimeout = timeout,
                SendTimeout = timeout,
                OpenTimeout = timeout,
                CloseTimeout = timeout
            };
            return binding;
        }

        /// <summary>
        /// Retrieves the server version.
        /// </summary>
        /// <returns>Int server version</returns>
        public int GetVersion()
        {
            // Blocks on the async call; calling it on a thread with a synchronization context can
            // deadlock.
            return Server.GetVersionAsync().Result;
        }

        /// <summary>
        /// Refreshes the login token before it expires.
        /// </summary>
        private async Task TokenExpireTimer_Callback()
        {
            try
            {
                var info = await this.Login();

                // Login returns null on failure, so info.Token then throws, which also reaches the
                // catch below.
                if (string.IsNullOrEmpty(info.Token))
                    throw new Exception("Got blank token when trying to refresh");
            }
            catch (Exception e)
            {
                // Stopping the timer ends automatic renewal; a new Login call is needed to restart
                // it.
                CancelCallbackTimer();
                throw new Exception("Error refreshing token: " + e.Message);
            }
        }

        /// <summary>
        /// Stops any existing timers for the time to live callback
        /// </summary>
        private void CancelCallbackTimer()
        {
            _tokenExpireTimer?.Dispose();
            _tokenExpireTimer = null;
        }
    }
}
