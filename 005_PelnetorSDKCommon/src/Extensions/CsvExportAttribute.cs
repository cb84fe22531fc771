/*
 * Attribute on a property that holds its CSV export settings: column name, column order, format
 * string, and whether local time or local speed unit conversion may be applied.
 */
using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.SDK.Common.Extensions
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CsvExportAttribute : Attribute
    {
        /// <summary>
        /// Both constructors set the same defaults: Order 1, local time allowed and local speed
        /// unit not allowed. Format stays null unless it is set.
        /// </summary>
        public CsvExportAttribute()
        {
            Order = 1;
            CanExportAsLocalTime = true;
            CanExportAsLocalSpeedUnit = false;
            ColumnName = null;
        }
        /// <summary>
        /// Same defaults as the parameterless constructor, with the column name taken from
        /// columnName.
        /// </summary>
        public CsvExportAttribute(string columnName)
        {
            Order = 1;
            CanExportAsLocalTime = true;
            CanExportAsLocalSpeedUnit = false;
            ColumnName = columnName;
        }
        public double Order { get; set; }
        public bool CanExportAsLocalTime { get; set; }
        public bool CanExportAsLocalSpeedUnit { get; set; }
        public string ColumnName { get; set; }
        public string Format { get; set; }
    }
}
