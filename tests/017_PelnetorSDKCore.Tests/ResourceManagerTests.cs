/*
 * Checks that ResourceManager returns a key unchanged until a matching translation is registered,
 * and that after registering language resources under "Default" a known key is translated while
 * others still come back as themselves.
 */
using Pelnetor.SDK.Core.Resources;

namespace Pelnetor.SDK.Core.Tests
{
    public class ResourceManagerTests
    {
        [Fact]
        public void A_key_without_a_translation_comes_back_as_the_key()
        {
            var resources = new ResourceManager();
            Assert.Equal("SendAlarms", resources.GetTranslation("SendAlarms"));

            // The language file embedded in this assembly; a plug-in without one adds nothing.
            resources.RegisterLanguageResource("Default", "Resources.Languages.English.xml", GetType());
            // Same resource name, resolved against the assembly that defines ResourceManager
            // instead of the test assembly.
            resources.RegisterLanguageResource("Default", "Resources.Languages.English.xml", typeof(ResourceManager));
            Assert.Equal("Send alarms", resources.GetTranslation("SendAlarms"));
            Assert.Equal("ClearAlarms", resources.GetTranslation("ClearAlarms"));
        }
    }
}
