using System;
using System.ComponentModel.DataAnnotations;

namespace Pelnetor.SDK.UI.Common.Attributes
{
    /// <summary>
    /// The value must be set (a text must not be empty); key names the error text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredValidationAttribute : ValidationAttribute
    {
        public RequiredValidationAttribute(string key = null)
        {
            ErrorMessage = key;
        }

        public override bool IsValid(object value) =>
            value is string text ? !string.IsNullOrWhiteSpace(text) : value != null;
    }
}
