using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace VALVOBEX.Nexus.SDK.Tests
{
    // SDK.SendCommand's framing against a loopback peer that answers with fixed frames (hex below).
    public class FrameCodecTests
    {
        /// <summary>
        /// Expects exactly one space between two-digit hex bytes.
        /// </summary>
        private static byte[] Hex(string hex) => hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();

        // Sends the request to a peer that replies with the given bytes; returns what the peer received.
        private static byte[] Exchange(Message request, ref Message response, string replyHex)
        {
            // Port 0 lets the system pick a free port, which the client reads back from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The peer reads once, so the whole request must arrive in one Receive of at most 2048
            // bytes. It then sends the fixed reply whatever the request held.
            var peer = Task.Run(() =>
            {
                using var socket = listener.AcceptSocket();
                var buffer = new byte[2048];
                var n = socket.Receive(buffer);
                socket.Send(Hex(replyHex));
                return buffer.Take(n).ToArray();
            });
            try
            {
                using var client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                SDK.SendCommand(client, request, ref response, 3000);
                // Null if the peer has not finished within 3 s, which makes the caller's
                // comparison fail instead of hanging.
                return peer.Wait(3000) ? peer.Result : null;
            }
            finally { listener.Stop(); }
        }

        private static Message Request(short type, short function, short subFunction) =>
            new Message { DeviceType = type, DeviceId = 0, Function = function, SubFunction = subFunction };

        [Fact]
        public void StuffedBytes_AreEscapedInRequestsAndUnescapedInReplies()
        {
            var set = Request(4, 1, 7); // DLTV ZoomChangeRateCountsSet(255)
            set.AddParameter((short)255);
            // The set expects no reply parameters, so an empty Message takes the acknowledgement.
            var empty = new Message();
            var sent = Exchange(set, ref empty, "ae 00 04 00 01 07 00 00 00 00 00 0c 00 ea");
            Assert.Equal(Hex("ae 00 04 00 01 07 00 00 00 02 00 ff ff 01 0d 00 ea"), sent);

            var response = new Message();
            // The response is primed with one short, and the reply's value lands in that slot.
            response.AddParameter((short)0);
            Exchange(Request(4, 1, 8), ref response, "ae 00 04 00 01 08 00 00 00 02 00 ff ff 01 0e 00 ea");
            Assert.Equal((short)255, response.Parameters[0]);
        }

        [Theory]
        [InlineData("ae 00 01 00 01 03 00 00 00 08 41 20 00 00 c0 a0 00 00 01 cf 00 ea", SDKException.INCORRECT_CHECKSUM)]
        [InlineData("ae 00 01 00 01 04 00 00 00 00 00 06 00 ea", SDKException.BROKEN_CONNECTION)] // reply to another sub-function
        public void BadReplies_Throw(string replyHex, short errorCode)
        {
            // Two float slots are primed for the reply's parameters.
            var response = new Message();
            response.AddParameter(0f);
            response.AddParameter(0f);
            var error = Assert.Throws<SDKException>(() => Exchange(Request(1, 1, 3), ref response, replyHex));
            Assert.Equal(errorCode, error.ErrorCode);
        }

        [Fact]
        public void ReturnCode_IsKeptAndParametersAreNotDecoded()
        {
            var response = new Message();
            response.AddParameter(7f);
            response.AddParameter(7f);
            // A non-zero return code leaves the primed 7f values untouched.
            Exchange(Request(1, 1, 3), ref response, "ae 00 01 00 01 03 16 00 00 00 00 1b 00 ea");
            Assert.Equal(22, response.ReturnCode);
            Assert.Equal(7f, response.Parameters[0]);

            // The same response object is reused, so the floats are overwritten only by a reply
            // that carries them.
            Exchange(Request(1, 1, 3), ref response, "ae 00 01 00 01 03 00 00 00 08 41 20 00 00 c0 a0 00 00 01 ce 00 ea");
            Assert.Equal((0, 10f, -5f), ((int)response.ReturnCode, response.Parameters[0], response.Parameters[1]));
        }
    }
}
