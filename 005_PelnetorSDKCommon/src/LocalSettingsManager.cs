/*
 * Holds one settings object of type T and reads or writes it as an XML file through XmlExtensions,
 * logging each outcome. The file location is fixed at construction, either from a given type's
 * assembly name and directory or from explicit arguments. A file name passed to Load or Save
 * replaces the stored one for all later calls. Load never leaves Settings null: a missing or
 * unreadable file yields a fresh T.
 */
using System;
using System.IO;
using System.Reflection;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common
{
    public class LocalSettingsManager<T> : ILocalSettingsManager<T> where T : class, new()
    {
        private string _fileName;
        private readonly string _filePath;

        private readonly ILogger _logger;

        public LocalSettingsManager(ILogger logger, Type type, string fileName = null, string filePath = null)
        {
            _logger = logger;
            
            if(type != null)
            {
                // With no arguments the file sits beside the assembly and is named after it, so an
                // assembly named Foo gives Foo.Settings.xml.
                _fileName = fileName ?? $"{type.Assembly.GetName().Name}.Settings.xml";
                _filePath = filePath ?? Path.GetDirectoryName(type.Assembly.Location);
            }
            else
            {
                _fileName = fileName ?? "App.Settings.xml";
                // An empty path makes Path.Combine return just the file name, which then resolves
                // against the current working directory.
                _filePath = filePath ?? "";
            }
            
            
            Settings = new T();
        }

        public T Settings { get; set; }

        public bool IsLoaded { get; private set; }
        public bool IsNew { get; private set; }


        public bool Load(string fileName = null)
        {
            var configPath = "";

            try
            {
                _fileName = fileName ?? _fileName;
                configPath = Path.Combine(_filePath, _fileName);
                
                Settings = XmlExtensions.FromXmlFile<T>(configPath);

                // A null result is treated as a missing file: defaults are used, IsNew is set and
                // Load still reports success with IsLoaded true.
                if (Settings == null)
                {
                    IsNew = true;
                    Settings = new T();
                    _logger.Log($"Config file: {configPath} not found. Using default settings.", this, LoggingLevel.Info);
                }
                else
                {
                    IsNew = false;
                    _logger.Log($"Successfully loaded config file from {configPath}", this, LoggingLevel.Info);
                }

                IsLoaded = true;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception also falls back to defaults, but it leaves IsLoaded false and
                // returns false.
                _logger.Log($"Error loading config file: {configPath}. Using default settings. Error: {ex.Message}", this, LoggingLevel.Error);
                IsLoaded = false;
                IsNew = true;
                Settings = new T();
                return false;
            }
        }

        public bool Save(string fileName = null)
        {
            _fileName = fileName ?? _fileName;
            var configPath = Path.Combine(_filePath, _fileName);

            // IsNew is cleared only on a successful write; a failed save leaves the flags and
            // Settings unchanged.
            if (Settings.SaveToXmlFile(configPath))
            {
                IsNew = false;
                _logger.Log($"Successfully saved config file to {configPath}", this, LoggingLevel.Info);
                return true;
            }

            _logger.Log($"Error saving config file to {configPath}", this, LoggingLevel.Error);
            return false;
        }
    }
}
