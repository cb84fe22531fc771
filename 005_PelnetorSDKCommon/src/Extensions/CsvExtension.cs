/*
 * Turns one object into a CSV data line, with an optional header line, by reflecting over its
 * public properties that carry CsvExportAttribute and ordering them by the attribute's Order.
 * ToCsv either takes a property list from the caller or builds one with GetCSVExportPropertyInfos.
 * It then passes each property to MakeValueCsvFriendly, which formats dates, converts speeds
 * through DoubleExtensions, writes flags enums as numbers and quotes fields that need it.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class CsvExtension
    {

        /// <summary>
        /// Keeps only properties marked with CsvExportAttribute and sorts them ascending by Order,
        /// so an object with no marked properties yields an empty list.
        /// </summary>
        public static List<PropertyInfo> GetCSVExportPropertyInfos(this object sourceObject)
        {
            var propertyInfos = new List<PropertyInfo>();
            if (propertyInfos.Count != 0)
            {
                return propertyInfos;
            }

            // Only the first CsvExportAttribute found on a property supplies its sort Order.
            propertyInfos = sourceObject.GetType().GetProperties()
                .Select(propertyInfo => new
                { propertyInfo, attr = propertyInfo.GetCustomAttributes(typeof(CsvExportAttribute), false) })
                .Where(t => t.attr.Length != 0)
                .OrderBy(t => ((CsvExportAttribute)t.attr[0]).Order)
                .Select(t => t.propertyInfo).ToList();
            return propertyInfos;
        }

        /// <summary>
        /// A caller exporting many objects of one type can pass the property list once and skip the
        /// reflection lookup; a null or empty list falls back to that lookup.
        /// </summary>
        public static string ToCsv(this object sourceObject, bool includeHeaderLine,
            List<PropertyInfo> propertyInfos = null, bool exportAsLocalTime = true,
            SpeedUnits localSpeedUnit = SpeedUnits.MetresPerSecond)
        {
            if (propertyInfos == null || propertyInfos.Count == 0)
            {
                propertyInfos = GetCSVExportPropertyInfos(sourceObject);
            }

            // With no exportable properties the result is an empty string, with no header line
            // either.
            if (propertyInfos.Count == 0)
            {
                return string.Empty;
            }

            var strBuilder = new StringBuilder();
            if (includeHeaderLine)
            {
                // Header names use ColumnName when it is set and the property name otherwise;
                // header names are not quoted.
                var headerLine = propertyInfos.Select(propertyInfo =>
                    propertyInfo.GetCustomAttribute<CsvExportAttribute>().ColumnName ??
                    propertyInfo.Name);
                foreach (var header in headerLine)
                {
                    strBuilder.Append(header).Append(",");
                }

                // Drops the comma after the last column before the newline, so "A,B," becomes
                // "A,B".
                strBuilder.Remove(strBuilder.Length - 1, 1).AppendLine();
            }

            foreach (var propertyInfo in propertyInfos)
            {
                strBuilder.Append(MakeValueCsvFriendly(propertyInfo, sourceObject, exportAsLocalTime, localSpeedUnit))
                    .Append(",");
            }

            strBuilder.Remove(strBuilder.Length - 1, 1).AppendLine();

            return strBuilder.ToString();
        }

        /// <summary>
        /// Reads the property from objSrc and renders it as one CSV field; a null value becomes an
        /// empty field.
        /// </summary>
        private static string MakeValueCsvFriendly(PropertyInfo info, object objSrc, bool exportAsLocalTime,
            SpeedUnits localSpeedUnit)
        {
            var value = info.GetValue(objSrc, null);

            switch (value)
            {
                case null:
                    return "";
                case DateTime valueAsDate:
                    // Dates become local time only when the caller asks for it and the property's
                    // attribute allows it, and they are always written to the millisecond.
                    if (exportAsLocalTime && info.GetCustomAttribute<CsvExportAttribute>().CanExportAsLocalTime)
                    {
                        value = valueAsDate.ToLocalTime();
                    }

                    return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff");
                case double valueAsDouble:
                {
                    // Speed conversion takes precedence over Format, so a converted double is
                    // printed with the default ToString and the attribute's Format is ignored.
                    if (localSpeedUnit != SpeedUnits.MetresPerSecond &&
                        info.GetCustomAttribute<CsvExportAttribute>().CanExportAsLocalSpeedUnit)
                    {
                        value = valueAsDouble.FromMetresPerSecondToSpeedUnit(localSpeedUnit);
                    }
                    else if (!string.IsNullOrEmpty(info.GetCustomAttribute<CsvExportAttribute>().Format))
                    {
                        value = valueAsDouble.ToString(info.GetCustomAttribute<CsvExportAttribute>().Format);
                    }

                    break;
                }
                case Enum _:
                    // Flags enums are written as numbers, because unboxing succeeds only to the
                    // enum's underlying type. For an int-backed enum the first cast succeeds, and
                    // the second then fails on the resulting string, which leaves it unchanged; a
                    // uint-backed enum fails the first cast and succeeds on the second. Non-flags
                    // enums fall through and are written by name.
                    if (info.PropertyType.GetCustomAttributes<FlagsAttribute>().Any())
                    {
                        try
                        {
                            value = ((int)value).ToString();
                        }
                        catch (InvalidCastException)
                        {
                        }

                        try
                        {
                            value = ((uint)value).ToString();
                        }
                        catch (InvalidCastException)
                        {
                        }

                    }

                    break;
            }

            var result = value.ToString();
            // A field holding a comma or quote is wrapped in quotes with each inner quote doubled,
            // so a"b is written as "a""b".
            if (result.Contains(",") || result.Contains("\""))
            {
                result = "\"" + result.Replace("\"", "\"\"") + "\"";
            }

            return result;
        }
    }
}
