using System;
using System.Linq;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Licensing;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Messaging.WebSockets.Interfaces;

namespace Pelnetor.SDK.Messaging.WebSockets
{
    /// <summary>
    /// The system service's answers in the process that holds the product's licence. Licence details
    /// list the licence's items; unless the licence verifies and has not expired, every count is 0.
    /// </summary>
    public class WsSystemServiceClient : IWsSystemServiceClient
    {
        private readonly Licence _licence;

        public WsSystemServiceClient(Licence licence)
        {
            _licence = licence;
        }

        public T GetResponse<T>(CoreMessageTypes messageType)
        {
            if (messageType != CoreMessageTypes.QueryLicenceInformation || typeof(T) != typeof(LicenceDetails) || _licence == null)
                return default;

            var valid = _licence.Verify(out _) && _licence.ExpiryDate > DateTime.UtcNow;
            var details = new LicenceDetails { Licence = _licence };
            details.Items = _licence.LicensableItems
                .Select(i => new LicenceItem(i.Id, valid && !i.IsExpired ? i.LicenceCount : 0)
                {
                    Type = i.Type, Name = i.Description, ExpiryDate = i.ExpiryDate
                })
                .ToList();
            return (T)(object)details;
        }
    }
}
