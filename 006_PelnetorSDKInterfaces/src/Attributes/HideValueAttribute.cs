/*
 * Marker attribute with no members that can be applied to any target, such as an enum value.
 */
namespace Pelnetor.SDK.Interfaces.Attributes
{
   using System;

   [AttributeUsage(AttributeTargets.All)]
   public class HideValueAttribute : Attribute
   {
   }
}
