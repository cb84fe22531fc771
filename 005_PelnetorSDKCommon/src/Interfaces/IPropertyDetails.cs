/*
 * Describes one property through its lookup attribute, its type and a mantissa flag, and gets or
 * sets its value on a given instance.
 */
using System;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IPropertyDetails
{
    PropertyLookupAttribute PropertyAttribute { get; }

    bool HasMantissa { get; }
    
    object GetValue(object instance);

    void SetValue(object instance, object value);

    Type PropertyType { get; set; }
}
