namespace Pelnetor.Core.SPx.Common.Config
{
    /// <summary>
    /// Where an SPx radar's video comes from.
    /// </summary>
    public class SPxDataSource
    {
    }
}
