using System;
using System.Net;

namespace Pelnetor.CameraProvider.Common.Factories
{
    /// <summary>
    /// A GET that answers the server's HTTP Digest challenge with the given credentials. The
    /// response is streamed, so a long-running body can be read line by line as it arrives.
    /// </summary>
    public class DigestHttpWebRequest
    {
        private readonly string _userName;
        private readonly string _password;

        public DigestHttpWebRequest(string userName, string password)
        {
            _userName = userName;
            _password = password;
        }

        public HttpWebResponse GetResponse(Uri uri)
        {
            var request = WebRequest.CreateHttp(uri);
            request.Credentials = new CredentialCache {{uri, "Digest", new NetworkCredential(_userName, _password)}};
            return (HttpWebResponse) request.GetResponse();
        }
    }
}
