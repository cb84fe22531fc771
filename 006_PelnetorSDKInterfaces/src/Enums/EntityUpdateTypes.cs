/*
 * Entity change kinds Add, Update and Delete, with Add as the zero default.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum EntityUpdateTypes
   {
      Add,
      Update,
      Delete
   }
}
