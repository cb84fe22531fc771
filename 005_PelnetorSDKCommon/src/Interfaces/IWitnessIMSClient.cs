namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Client of the Witness IMS service.
/// </summary>
public interface IWitnessIMSClient
{
    bool Start();

    void Stop();
}
