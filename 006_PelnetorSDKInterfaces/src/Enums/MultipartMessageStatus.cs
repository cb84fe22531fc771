/*
 * Multipart message progress: InProgress is the default, then Complete or Error.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum MultipartMessageStatus
   {
      InProgress,
      Complete,
      Error
   }
}
