using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.MLClassification
{
    /// <summary>
    /// Hands out the ML track classifier; the caller starts it with GetConfiguration.
    /// </summary>
    public class ClassificationManagerFactory : IClassificationManagerFactory
    {
        private readonly ILogger _logger;
        private readonly IPerformanceController _performanceController;
        private readonly IEntityClient _entityClient;

        public ClassificationManagerFactory(ILogger logger, IPerformanceController performanceController, IEntityClient entityClient)
        {
            _logger = logger;
            _performanceController = performanceController;
            _entityClient = entityClient;
        }

        public bool UseMlClassification { get; set; } = true;

        /// <summary>
        /// Milliseconds between checks for expired tracks.
        /// </summary>
        public int TrackCheckExpiredPeriod { get; set; } = 1000;

        /// <summary>
        /// Null when UseMlClassification is off: the ML classifier is the only one in this assembly.
        /// </summary>
        public IClassificationManager GetClassificationManager()
        {
            return UseMlClassification
                ? new ClassificationManagerAutoencoder(_logger, _performanceController, _entityClient, TrackCheckExpiredPeriod)
                : null;
        }
    }
}
