/*
 * Reports whether an object is a newly added list item.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface INewListItemObject
   {
      bool IsNewItem { get; }
   }
}
