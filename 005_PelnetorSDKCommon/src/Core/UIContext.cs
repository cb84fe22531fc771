/*
 * An internal two-value context choice: Execute is 0 and Install is 1.
 */
namespace Pelnetor.SDK.Common.Core
{
    internal enum UIContext
    {
        Execute = 0,
        Install = 1
    }
}
