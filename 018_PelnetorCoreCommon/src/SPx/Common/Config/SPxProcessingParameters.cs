namespace Pelnetor.Core.SPx.Common.Config
{
    /// <summary>
    /// Radar video processing parameters of an SPx radar.
    /// </summary>
    public class SPxProcessingParameters
    {
    }
}
