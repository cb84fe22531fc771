namespace Pelnetor.SDK.Core.Resources
{
    public interface ILanguageResourceManager
    {
        /// <summary>
        /// Returns the text for the key in the current language.
        /// </summary>
        string GetTranslation(string key);
    }
}
