/*
 * Holds the manufacturer name as a constant, the same text that the generic models in this
 * namespace return.
 */
namespace Pelnetor.CameraProvider.Common.Generic
{
    public class GenericProvider
    {
        public const string Manufacturer = "Generic";
    }
}
