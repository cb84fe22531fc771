/*
 * Wraps a reflected property in compiled delegates so its value can be read and written on
 * object-typed instances without reflection on each call. The constructor builds the getter and
 * setter once from expression trees, and GetValue and SetValue only invoke them. A null
 * PropertyInfo yields a getter that returns null and a setter that does nothing, and a read-only
 * property yields a setter that does nothing.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Common.General
{
    public class PropertyDetails : IPropertyDetails
    {
        public Type PropertyType { get; set; }
        public PropertyLookupAttribute PropertyAttribute { get; }
        /// <summary>
        /// True only for float, double or decimal property types.
        /// </summary>
        public bool HasMantissa { get; }

        private readonly Func<object, object> _getter;
        private readonly Action<object, object> _setter;

        public object GetValue(object instance)
        {
            return _getter(instance);
        }

        public void SetValue(object instance, object value)
        {
            _setter(instance, value);
        }

        private static Func<object, object> CreateGetPropertyFunc(PropertyInfo propertyInfo, Type type)
        {
            if(propertyInfo == null) return i => null;

            var instanceParameter = Expression.Parameter(typeof(object));
            // The compiled lambda casts the instance to the source type, reads the property and
            // boxes the result; an instance of another type fails the cast.
            return Expression.Lambda<Func<object, object>>(Expression.Convert(Expression.Property(Expression.Convert(instanceParameter, type), propertyInfo), typeof(object)), instanceParameter).Compile();
        }

        private static Action<object, object> CreateSetPropertyFunc(PropertyInfo propertyInfo, Type type)
        {
            if (propertyInfo == null || !propertyInfo.CanWrite) return (i, v) => { };

            var instanceParameter = Expression.Parameter(typeof(object));
            var valueParameter = Expression.Parameter(typeof(object));

            // The value is converted to the property type, which unboxes value types, so a boxed
            // int passed for a double property fails the conversion.
            return Expression.Lambda<Action<object, object>>(
                Expression.Assign(
                    Expression.Property(Expression.Convert(instanceParameter, type),
                        propertyInfo),
                    Expression.Convert(valueParameter, propertyInfo.PropertyType)),
                instanceParameter, valueParameter).Compile();
        }

        public PropertyDetails(Type sourceType, PropertyInfo propertyInfo, PropertyLookupAttribute attribute = null)
        {
            PropertyType = propertyInfo?.PropertyType;
            PropertyAttribute = attribute;
            HasMantissa = (propertyInfo?.PropertyType == typeof(float) || propertyInfo?.PropertyType == typeof(double) || propertyInfo?.PropertyType == typeof(decimal));
            // The cast target is sourceType as passed in, not the type that declares the property.
            _getter = CreateGetPropertyFunc(propertyInfo, sourceType);
            _setter = CreateSetPropertyFunc(propertyInfo, sourceType);
        }
    }
}
