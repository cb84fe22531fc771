/*
 * Display sizes; Hidden is the default zero value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum SizeType
    {
        Hidden, 
        Small,
        Medium,
        Large
    }
}
