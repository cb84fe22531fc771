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
    /// list the licence's items when it verifies and has not expired; otherwise (no licence, or one
    /// that fails) every application type the service knows is reported with a count of 0.
    /// </summary>
    public class WsSystemServiceClient : IWsSystemServiceClient
    {
        private readonly Licence _licence;
        private readonly Guid[] _applicationTypes;

        public WsSystemServiceClient(Licence licence, params Guid[] applicationTypes)
        {
            _licence = licence;
            _applicationTypes = applicationTypes;
        }

        public T GetResponse<T>(CoreMessageTypes messageType)
        {
            if (messageType != CoreMessageTypes.QueryLicenceInformation || typeof(T) != typeof(LicenceDetails))
                return default;

            var valid = _licence != null && _licence.Verify(out _) && _licence.ExpiryDate > DateTime.UtcNow;
            var details = new LicenceDetails { Licence = _licence };
            details.Items = valid
                ? _licence.LicensableItems
                    .Select(i => new LicenceItem(i.Id, i.IsExpired ? 0 : i.LicenceCount)
                    {
                        Type = i.Type, Name = i.Description, ExpiryDate = i.ExpiryDate
                    })
                    .ToList()
                : _applicationTypes.Select(id => new LicenceItem(id, 0)).ToList();
            return (T)(object)details;
        }
    }
}
