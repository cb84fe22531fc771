/*
 * Six map tile styles; Default is zero.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum GoogleMapTileType
    {
        Default,
        Terrain,
        AlteredRoadmap,
        SatelliteOnly,
        TerrainOnly,
        Hybrid
    }
}
