/*
 * Property attribute carrying speed and unit hints plus a flags filter that defaults to
 * PropertyCheck.
 */
namespace Pelnetor.SDK.Interfaces.Attributes
{
   using System;

   [Flags]
   public enum LookupFilters
   {
      PropertyCheck = 0x1,
      FilteredPropertyCheck = 0x2,
      All = PropertyCheck | FilteredPropertyCheck,
      /// <summary>
      /// Count is a separate bit outside All, so All alone is 3 and All | Count is 7.
      /// </summary>
      Count = 0x4,
   }


   [AttributeUsage(AttributeTargets.Property)]
   public class PropertyLookupAttribute : Attribute
   {
      public bool IsSpeed { get; set; }

      public string Units { get; set; }

      public LookupFilters LookupFilter { get; set; }

      public PropertyLookupAttribute()
      {
         this.LookupFilter = LookupFilters.PropertyCheck;
      }
   }
}
