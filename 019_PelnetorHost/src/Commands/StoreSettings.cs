using System.ComponentModel;
using System.IO;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// The folder of the document store (one file per collection; stubs/MongoDb).
    /// </summary>
    public class StoreSettings : CommandSettings
    {
        private string _store;

        [Description("Folder of the document store (default: pelnetor-store in the temp folder)")]
        [CommandOption("--store")]
        public string Store
        {
            get => _store ?? Path.Combine(Path.GetTempPath(), "pelnetor-store");
            set => _store = value;
        }
    }
}
