/*
 * Exported through MEF as the camera provider plug-in of this assembly. MEF builds it with an
 * IEntityClient, which goes straight to the base class. The constructor then lists in
 * SupportedEntityTypes the entity type id of each camera model it serves, across ONVIF, Pelco D
 * and other models.
 */
namespace Pelnetor.CameraProvider.Common
{
    using System.ComponentModel.Composition;
    using Core.Common.Interfaces;
    using SDK.Core.Interfaces;

    /// <summary>
    /// The camera plug-in of this assembly: it hands out the camera models below by entity type.
    /// </summary>
    [Export(typeof(ICameraProviderPlugin))]
    public class CommonCameraProvider : CameraProvider
    {
        /// <summary>
        /// MEF is told to use this constructor and to supply the IEntityClient from its container.
        /// </summary>
        [ImportingConstructor]
        public CommonCameraProvider(IEntityClient entityClient) : base(entityClient)
        {
            // Each entry is a model class's static EntityType. A new camera model appears in this
            // provider's list only once its EntityType is added here.
            SupportedEntityTypes.AddRange(new[]
            {
                Generic.FakeONVIF.EntityType, Generic.FakeStaticONVIF.EntityType,
                Generic.GenericONVIF.EntityType, Generic.GenericStaticONVIF.EntityType,
                Avigilon.H4IRONVIF.EntityType, Bosch.BoschAUTODOMEIPstarlight5000iIRONVIF.EntityType,
                Dahua.DahuaDHPTZ12248VIRBN.EntityType,
                Dallmeier.DallmeierPanomeraS8Topline8745.EntityType, Dallmeier.DallmeierPanomeraS8Ultraline7875.EntityType,
                GANZ.GANZLZNNDNC30X.EntityType, Geutebruck.GCAMESD3280.EntityType, Geutebruck.GCAMESD4620.EntityType,
                HIKVision.HIKDS2DF883615XAELWONVIF.EntityType, Honeywell.HDZ302LIKONVIF.EntityType,
                Huawei.IPC6681Z20ONVIF.EntityType,
                Panasonic.PanasonicWVSUD638x45ONVIF.EntityType, Panasonic.PanasonicWVSW598AONVIF.EntityType,
                Pelco.ES6230ONVIF.EntityType, Redvision.RVX2IRWLONVIF.EntityType, Redvision.RVXIP30IRWLWONVIF.EntityType,
                Sony.SONYSNCWR63230x.EntityType,
                VALVOBEX.FLIRD618ONVIF.EntityType, VALVOBEX.FLIRPT606ZONVIF.EntityType,
                Vision360.PredatorHDONVIF.EntityType, Vision360.PredatorHDx40ONVIF.EntityType, Vision360.Vision360DomeVRHD.EntityType,
                Generic.GenericPelcoD.EntityType, SilentSentinel.AERONRangerLRPelcoD.EntityType,
                Bosch.BoschMIC550.EntityType, Bosch.BoschMIC612.EntityType,
                VALVOBEX.FLIRPT140x35.EntityType, VALVOBEX.FLIRPT313.EntityType, VALVOBEX.FLIRPT602CZ.EntityType,
                VALVOBEX.FLIRPT606Z.EntityType, VALVOBEX.FLIRPT612.EntityType, VALVOBEX.GenericVALVOBEX.EntityType,
                Vision360.CenturionIP.EntityType, Vision360.PredatorHDx30.EntityType, Vision360.PredatorHDx30Thermal.EntityType,
                Vision360.PredatorHDx40.EntityType, HyperSpike.Models.HyperSpikeHS18RAHD.EntityType,
                SightLogix.Models.SightSensorHD.EntityType, SightLogix.Models.SightSensorNS.EntityType, SightLogix.Models.SightSensorTC.EntityType,
            });
        }
    }
}
