/*
 * Supplies a classification manager, with settings for ML classification and the expiry-check
 * period.
 */
namespace Pelnetor.SDK.Common.Interfaces;

public interface IClassificationManagerFactory
{
    IClassificationManager GetClassificationManager();
    
    bool UseMlClassification { get; set; }
    
    int TrackCheckExpiredPeriod { get; set; }
}
