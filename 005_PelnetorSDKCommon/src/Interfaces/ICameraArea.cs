/*
 * An area that adds a single IsPrivate flag.
 */
namespace Pelnetor.SDK.Common.Interfaces
{
    public interface ICameraArea : IArea
    {
        bool IsPrivate { get; set; }
    }
}
