/*
 * An internal UI choice numbered from 1, so the default zero matches no member.
 */
namespace Pelnetor.SDK.Common.Core
{
    internal enum UiChoice
    {
        All = 1,
        NoUI = 2,
        NoBad = 3,
        NoGood = 4
    }
}
