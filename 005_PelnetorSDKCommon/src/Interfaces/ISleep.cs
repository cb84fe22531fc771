/*
 * Puts sleeping for a given integer interval behind an interface.
 */
namespace Pelnetor.SDK.Common.Interfaces;

public interface ISleep
{
    void Sleep(int interval);
}
