using System.Text.Json;
using System.Text.Json.Serialization;

namespace Pelnetor.Host
{
    /// <summary>
    /// Reads the host's JSON input files (track sightings, settings entities): property names as in
    /// the classes, enums by name.
    /// </summary>
    internal static class JsonFile
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true, Converters = { new JsonStringEnumConverter() }
        };

        public static T Read<T>(string file) => JsonSerializer.Deserialize<T>(File.ReadAllText(file), Options);
    }
}
