namespace Pelnetor.SDK.Interfaces.Enums
{
   /// <summary>
   /// Enumeration of the levels of debug output.
   /// </summary>
   public enum LoggingLevel
   {
      /// <summary>
      /// Ordered from most to least verbose, so a minimum level can be compared numerically.
      /// </summary>
      Trace,
      Audit,
      Debug,
      Info,
      Error,
      Critical = 5,
      Warning = 6
   }
}
