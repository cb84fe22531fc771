namespace Pelnetor.Core.SPx.Common.Config
{
    /// <summary>
    /// How an SPx radar's output is distributed.
    /// </summary>
    public class CpDistribution
    {
    }
}
