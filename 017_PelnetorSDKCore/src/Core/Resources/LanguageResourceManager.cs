namespace Pelnetor.SDK.Core.Resources
{
    /// <summary>
    /// No language resources ship with the product here, so every key is its own text (the
    /// English name).
    /// </summary>
    public class LanguageResourceManager : ILanguageResourceManager
    {
        public string GetTranslation(string key) => key;
    }
}
