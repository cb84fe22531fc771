using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;

namespace Pelnetor.SDK.Core.Resources
{
    /// <summary>
    /// Holds the language files the plug-ins register: each element with a Key attribute gives the
    /// text of that key. A key without a text in the "Default" language comes back as the key.
    /// Theme resources are XAML and have nothing to load without WPF.
    /// </summary>
    public class ResourceManager : IResourceManager, ILanguageResourceManager
    {
        private const string DefaultLanguage = "Default";
        private readonly Dictionary<string, Dictionary<string, string>> _languages = new Dictionary<string, Dictionary<string, string>>();

        public void LoadResourceFromAssembly(string resourcePath)
        {
        }

        /// <summary>
        /// Reads the language file embedded in the type's assembly under a name ending in resourceName;
        /// an assembly without it adds nothing.
        /// </summary>
        public void RegisterLanguageResource(string language, string resourceName, Type type)
        {
            var assembly = type.Assembly;
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(resourceName, StringComparison.OrdinalIgnoreCase));
            if (name == null)
                return;

            using var stream = assembly.GetManifestResourceStream(name);
            if (!_languages.TryGetValue(language, out var texts))
                _languages[language] = texts = new Dictionary<string, string>();
            foreach (var entry in XDocument.Load(stream).Descendants().Where(e => e.Attribute("Key") != null))
                texts[entry.Attribute("Key").Value] = entry.Value;
        }

        public string GetTranslation(string key) =>
            key != null && _languages.TryGetValue(DefaultLanguage, out var texts) && texts.TryGetValue(key, out var text) ? text : key;
    }
}
