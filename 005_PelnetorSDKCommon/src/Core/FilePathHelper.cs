using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// The base folders are computed once per process, in the static constructor.
    /// </summary>
    public static class FilePathHelper
    {
        private static readonly string MachineFolder;
        private static readonly string MachineFolderWithDirectorySeparator;
        private static readonly string UserFolder;
        private static readonly string UserFolderWithDirectorySeparator;

        static FilePathHelper()
        {
            // The folder name is lowercase off Windows, where paths are case-sensitive.
            MachineFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar + (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? "Galvaza" : "galvaza");
            UserFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? "Galvaza" : "galvaza");


            // Variants with a trailing separator, so callers can append a name directly.
            MachineFolderWithDirectorySeparator = MachineFolder + System.IO.Path.DirectorySeparatorChar;
            UserFolderWithDirectorySeparator= UserFolder + System.IO.Path.DirectorySeparatorChar;
           
        }

        /// <summary>
        /// Get the machine folder path. If provided subfolderPath optional parameter, will use the input as part of path
        /// </summary>
        /// <param name="subfolderPathOrFilename">Folder to put at the end of the path</param>
        /// <returns>String containing the Folder path</returns>    
        public static string GetMachineFolder(string subfolderPathOrFilename = null)
        {

            // Null or empty returns the base folder with no trailing separator. Any other value is
            // appended as given, with no normalisation.
            return !string.IsNullOrEmpty(subfolderPathOrFilename) ? MachineFolderWithDirectorySeparator + subfolderPathOrFilename : MachineFolder;
        }


        /// <summary>
        /// Get the user folder path. If provided subfolderPath optional parameter, will use the input as part of path
        /// </summary>
        /// <param name="subfolderPathOrFilename">Folder to put at the end of the path</param>
        /// <returns>String containing the Folder path</returns>
        public static string GetUserFolder(string subfolderPathOrFilename = null)
        {
            return !string.IsNullOrEmpty(subfolderPathOrFilename) ? UserFolderWithDirectorySeparator + subfolderPathOrFilename : UserFolder;
        }





        /// <summary>
        /// Get the full path of a filename for the machine folder. Uses optional subfolderPath parameter if provided.
        /// </summary>
        /// <param name="fileName">The filename without a file path</param>
        /// <param name="subfolderPath">Optional subfolder path to be inbetween machine folder and filename</param>
        /// <returns>Filename prepended with full file path</returns>
        public static string GetMachineFilenamePath(string fileName, string subfolderPath = null)
        {
            // For example GetMachineFilenamePath("a.txt", "Logs") gives the machine folder, then
            // "Logs", then "a.txt", joined by the platform separator. Separators inside
            // subfolderPath are not rewritten.
            return !string.IsNullOrEmpty(subfolderPath) ? $"{MachineFolderWithDirectorySeparator}{subfolderPath}{Path.DirectorySeparatorChar}{fileName}"
             : MachineFolderWithDirectorySeparator + fileName;
        }




        /// <summary>
        /// Get the full path of a filename for the user folder. Uses optional subfolderPath parameter if provided.
        /// </summary>
        /// <param name="fileName">The filename without a file path</param>
        /// <param name="subfolderPath">Optional subfolder path to be inbetween user folder and filename</param>
        /// <returns>Filename prepended with full file path</returns>
        public static string GetUserFilenamePath(string fileName, string subfolderPath = null)
        {
            return !string.IsNullOrEmpty(subfolderPath) ? $"{UserFolderWithDirectorySeparator}{subfolderPath}{Path.DirectorySeparatorChar}{fileName}"
                 : UserFolderWithDirectorySeparator + fileName;
        }
        public static string GetPluginFolder(string subFolder = null)
        {
            // The entry assembly can be null, for example when hosted from unmanaged code, and
            // then no folder is returned.
            var application = Assembly.GetEntryAssembly();
            if (application == null)
                return null;
            // The default is a "Plugins" folder next to the entry assembly.
            subFolder = subFolder ?? "Plugins";
            var location = Path.GetDirectoryName(application.Location);
            return location != null ? Path.Combine(location, subFolder) : null;
        }
    }
}
