/*
 * Three join styles; jtSquare is the default zero value.
 */
namespace Pelnetor.SDK.Common.General
{
    public enum JoinType
    {
        jtSquare,
        jtRound,
        jtMiter
    };
}
