/*
 * Pairs an integer TiZoomLevel with an optical zoom value; the only constructor sets both.
 */
namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
    public class ValvobexTiZoomStep
    {
        public int TiZoomLevel { get; set; } = 0;
        public double OpticalZoomLevel { get; set; } = 0;
        
        public ValvobexTiZoomStep(int level, double zoom)
        {
            TiZoomLevel = level;
            OpticalZoomLevel = zoom;
        }
    }
}
