/*
 * Logger contract with a file size limit, an archive count, a minimum level and a source id. Log
 * defaults to Info and a default uniqueId.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   using Pelnetor.SDK.Interfaces.Enums;

   public interface ILogger
   {
      long MaxFileSize { get; set; }
      int MaxArchiveFiles { get; set; }

      LoggingLevel MinLoggingLevel { get; set; }

      Guid SourceId { get; set; }

      void Log(string msg, object messageSource, LoggingLevel level = LoggingLevel.Info, Guid uniqueId = default(Guid));
   }
}
