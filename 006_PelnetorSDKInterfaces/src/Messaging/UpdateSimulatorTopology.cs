/*
 * Class with no members beyond an empty public constructor.
 */
namespace Pelnetor.SDK.Interfaces.Messaging
{
   public class UpdateSimulatorTopology
   {
      public UpdateSimulatorTopology()
      {
      }
   }
}
