namespace Pelnetor.SDK.Interfaces.Interfaces
{
   /// <summary>
   /// Marks a type that entities hold and that the entity store must know.
   /// </summary>
   public interface IEntityRequiredType
   {
   }
}
