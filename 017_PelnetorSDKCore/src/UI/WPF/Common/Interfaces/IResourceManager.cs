using System;

namespace Pelnetor.SDK.UI.WPF.Common.Interfaces
{
    /// <summary>
    /// Loads a plug-in's theme resources and registers its language files.
    /// </summary>
    public interface IResourceManager
    {
        void LoadResourceFromAssembly(string resourcePath);

        void RegisterLanguageResource(string language, string resourceName, Type type);
    }
}
