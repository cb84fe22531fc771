namespace Pelnetor.SDK.Common.Core
{
    public enum Hemisphere
    {
        North,
        South
    }
}
