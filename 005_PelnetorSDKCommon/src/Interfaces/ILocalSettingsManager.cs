/*
 * Loads and saves a settings object T, which must have a parameterless constructor; fileName
 * defaults to null in both calls.
 */
namespace Pelnetor.SDK.Common.Interfaces;

public interface ILocalSettingsManager<T> where T: class, new()
{
    bool IsLoaded { get; }

    bool IsNew { get; }

    T Settings { get; set; }

    bool Load(string fileName = null);
    
    bool Save(string fileName = null);
}
