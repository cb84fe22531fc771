namespace Pelnetor.SDK.Interfaces.Interfaces
{
   /// <summary>
   /// Marks a type whose static RegisterTypes(builder) method the plugin loaders call by reflection.
   /// </summary>
   public interface IRegisterTypes
   {
   }
}
