namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// An entity that holds other entities.
/// </summary>
public interface IEntityContainer
{
}
