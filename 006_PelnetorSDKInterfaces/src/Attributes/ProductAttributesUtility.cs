/*
 * Exposes static product facts and two attribute classes. ProductMode is fixed, ProductName is
 * chosen from it, TrackerVersion is read from an assembly attribute by reflection and then cached,
 * and IsOem is a constant.
 */
namespace Pelnetor.SDK.Interfaces.Attributes
{
   using System;
   using System.Linq;
   using System.Reflection;

   public static class ProductAttributesUtility
   {
      static public ProductModes ProductMode => ProductModes.Security;

      static public string ProductName
      {
         get
         {
            switch (ProductMode)
            {
               case ProductModes.Highways:
                  return "ClearWay™";
               case ProductModes.Security:
                  return "AdvanceGuard®";
               default:
                  // Unknown and every numeric mode other than Highways and Security fall back to
                  // the Highways name.
                  return "ClearWay™";
            }
         }
      }

      static private Version _trackerVersion;

      static public Version TrackerVersion
      {
         get
         {
            if (_trackerVersion != null)
            {
               return _trackerVersion;
            }
            // Searches the assembly containing this code, not the caller's assembly, and does not
            // look at inherited attributes.
            var trackerVersions = Assembly.GetExecutingAssembly().GetCustomAttributes(
               typeof(TrackerVersionAttribute), false).Cast<TrackerVersionAttribute>();
            var trackerVersion = trackerVersions.FirstOrDefault();
            _trackerVersion = trackerVersion?.Version ?? new Version("0.0.0.0");
            return _trackerVersion;
         }
      }

      public static bool IsOem
      {
         get
         {
            return false;
         }
      }
   }

   [AttributeUsage(AttributeTargets.All)]
   public class ProductModeAttribute : Attribute
   {
      public ProductModes ProductMode { get; }

      public ProductModeAttribute(ProductModes productMode)
      {
         this.ProductMode = productMode;
      }
   }

   [AttributeUsage(AttributeTargets.Assembly)]
   public class TrackerVersionAttribute : Attribute
   {
      public Version Version { get; }

      public TrackerVersionAttribute(string version)
      {
         // new Version needs at least two numeric parts: "1.2" parses, but "1" or null throws when
         // the attribute is constructed, which happens inside the TrackerVersion lookup.
         this.Version = new Version(version);
      }
   }
}
