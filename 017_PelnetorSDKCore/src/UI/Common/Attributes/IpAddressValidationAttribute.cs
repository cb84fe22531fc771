using System;
using System.ComponentModel.DataAnnotations;
using System.Net;

namespace Pelnetor.SDK.UI.Common.Attributes
{
    /// <summary>
    /// The value must be an IP address; key names the error text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IpAddressValidationAttribute : ValidationAttribute
    {
        public IpAddressValidationAttribute(string key = null)
        {
            ErrorMessage = key;
        }

        public override bool IsValid(object value) => IPAddress.TryParse(value as string ?? string.Empty, out _);
    }
}
