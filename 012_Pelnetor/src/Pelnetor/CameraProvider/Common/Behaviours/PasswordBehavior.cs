/*
 * Adds a WS-Security header to the requests of an ONVIF client. When the behaviour is applied to a
 * client endpoint it registers one inspector, and that inspector builds a new SecurityHeader for
 * every outgoing request. Each header therefore gets a fresh nonce and a Created time taken at
 * send time. The digest is computed once in the header's constructor and then written out as a
 * UsernameToken. The other endpoint hooks do nothing.
 */
using System;
using System.Security.Cryptography;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;

namespace Pelnetor.CameraProvider.Common.Behaviours
{
    /// <summary>
    /// Adds a WS-Security UsernameToken with a password digest to every request of an ONVIF client;
    /// the token's time is the camera's (UTC now plus the offset to the camera's clock).
    /// </summary>
    public class PasswordBehavior : IEndpointBehavior
    {
        private readonly string _username;
        private readonly string _password;
        /// <summary>
        /// Seconds added to UtcNow to match the camera's clock, e.g. 30 for a camera that runs 30 s
        /// ahead, or -30 for one that runs behind.
        /// </summary>
        private readonly double _timeOffsetSec;

        public PasswordBehavior(string username, string password, double timeOffsetSec)
        {
            _username = username;
            _password = password;
            _timeOffsetSec = timeOffsetSec;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The inspector keeps a reference to this behaviour and reads the credentials and
            // offset on each send.
            clientRuntime.ClientMessageInspectors.Add(new PasswordDigestInspector(this));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private class PasswordDigestInspector : IClientMessageInspector
        {
            private readonly PasswordBehavior _behavior;

            public PasswordDigestInspector(PasswordBehavior behavior)
            {
                _behavior = behavior;
            }

            public object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel)
            {
                // A new header per request means no nonce or Created value is sent twice;
                // returning null passes no correlation state to AfterReceiveReply.
                request.Headers.Add(new SecurityHeader(_behavior._username, _behavior._password,
                    DateTime.UtcNow.AddSeconds(_behavior._timeOffsetSec)));
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }
        }

        private class SecurityHeader : MessageHeader
        {
            private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
            private const string TokenProfile = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0";
            private readonly string _username;
            private readonly string _nonce;
            private readonly string _created;
            private readonly string _digest;

            public SecurityHeader(string username, string password, DateTime created)
            {
                // 16 bytes from the cryptographic random generator; the raw bytes go into the
                // digest and their Base64 form goes into the Nonce element.
                var nonce = RandomNumberGenerator.GetBytes(16);
                _username = username;
                _nonce = Convert.ToBase64String(nonce);
                // Millisecond precision with a literal Z; the caller passes a UTC time, so the Z
                // is correct.
                _created = created.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                // Digest = Base64(SHA1(nonce + created + password)).
                var created8 = Encoding.UTF8.GetBytes(_created + password);
                // The input is the 16 nonce bytes followed by the UTF-8 bytes of the Created text
                // and then the password.
                var input = new byte[nonce.Length + created8.Length];
                nonce.CopyTo(input, 0);
                created8.CopyTo(input, nonce.Length);
                // SHA-1 gives 20 bytes, which Base64 turns into 28 characters.
                _digest = Convert.ToBase64String(SHA1.HashData(input));
            }

            public override string Name => "Security";

            public override string Namespace => Wsse;

            /// <summary>
            /// Marks the header mustUnderstand, so a receiver that cannot process it has to fault
            /// instead of ignoring it.
            /// </summary>
            public override bool MustUnderstand => true;

            protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                // The wsu namespace is declared on the Security element so that the Created
                // element written later can use the prefix.
                writer.WriteStartElement("wsse", Name, Namespace);
                writer.WriteXmlnsAttribute("wsu", Wsu);
                // Writes the standard header attributes, including the mustUnderstand flag.
                WriteHeaderAttributes(writer, messageVersion);
            }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                writer.WriteStartElement("wsse", "UsernameToken", Wsse);
                writer.WriteElementString("wsse", "Username", Wsse, _username);
                writer.WriteStartElement("wsse", "Password", Wsse);
                // The PasswordDigest type tells the receiver that the element holds a digest and
                // not plain text.
                writer.WriteAttributeString("Type", TokenProfile + "#PasswordDigest");
                writer.WriteString(_digest);
                writer.WriteEndElement();
                writer.WriteStartElement("wsse", "Nonce", Wsse);
                writer.WriteAttributeString("EncodingType", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary");
                writer.WriteString(_nonce);
                writer.WriteEndElement();
                writer.WriteElementString("wsu", "Created", Wsu, _created);
                writer.WriteEndElement();
            }
        }
    }
}
