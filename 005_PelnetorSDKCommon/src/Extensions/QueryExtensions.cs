/*
 * Lists the names of a type's public properties that carry a PropertyLookupAttribute passing the
 * optional filter; a null filter accepts any such attribute.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using System.Reflection;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Common.Extensions
{
	public static class QueryExtensions
	{
		public static IEnumerable<string> GetPropertyLookupList(this Type type, Func<PropertyLookupAttribute, bool> filter = null)
		{
			// Lazy: reflection runs only when the result is enumerated.
			return type.GetProperties()
					   .Where(p => p.GetCustomAttributes(typeof(PropertyLookupAttribute))
									.OfType<PropertyLookupAttribute>()
									.FirstOrDefault(pl => filter == null || filter(pl))
									!= null)
					   .Select(p => p.Name);
		}
	}
}
