namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using Pelnetor.SDK.Interfaces.Enums;

   /// <summary>
   /// Shorthands for ILogger.Log at a fixed level, with no message source.
   /// </summary>
   public static class LoggerExtensions
   {
      public static void LogDebug(this ILogger logger, string msg)
      {
         logger.Log(msg, null, LoggingLevel.Debug);
      }

      public static void LogError(this ILogger logger, string msg)
      {
         logger.Log(msg, null, LoggingLevel.Error);
      }
   }
}
