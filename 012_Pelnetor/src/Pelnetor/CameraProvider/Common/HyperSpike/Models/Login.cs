/*
 * Defines the login messages. The request carries a user name and password. The response returns a
 * Token plus AuthorisationData with an _id, a user name and created and updated times.
 */
namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    using System;

    public class AuthorisationData
    {
        public string _id { get; set; }

        public DateTime UpdatedAt { get; set; }

        public DateTime CreatedAt { get; set; }

        public string UserName { get; set; }
    }

    public class AuthorisationRequest : HyperSpikeRequestMessage
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class AuthorisationResponse : HyperSpikeResponseMessage
    {
        public AuthorisationData Data { get; set; }
        public string Token { get; set; }
    }
}
