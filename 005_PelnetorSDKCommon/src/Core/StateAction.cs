/*
 * An internal enumeration of five state actions, numbered explicitly from 0 to 4.
 */
namespace Pelnetor.SDK.Common.Core
{
    internal enum StateAction
    {
        Ignore = 0,
        Verify = 1,
        Close = 2,
        AutoCache = 3,
        AutoCacheFlush = 4
    }
}
