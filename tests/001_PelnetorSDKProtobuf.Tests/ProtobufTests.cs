/*
 * Checks that the generated protobuf message classes in the assemblies holding SPxRadar and
 * ConfigurationData survive a round trip and are bound to their descriptors. Messages gives the
 * theory one filled-in message per case, and each is parsed back from its binary form and from its
 * JSON text, then compared using the generated value equality. A second test checks that fields
 * set to zero enum values are not encoded. A third loads every file descriptor in the two
 * assemblies and checks that each message and enum type maps to a CLR type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Pelnetor.SDK.Protobuf.Radar;
using Pelnetor.SDK.Protobuf.Spx;

namespace Pelnetor.SDK.Protobuf.Tests
{
    public class ProtobufTests
    {
        /// <summary>
        /// The descriptor test scans only these assemblies, so a message type that lives elsewhere
        /// is not checked.
        /// </summary>
        private static readonly Assembly[] Assemblies = { typeof(SPxRadar).Assembly, typeof(ConfigurationData).Assembly };

        /// <summary>
        /// Each object[] is one theory case holding one message. Fields are set to non-default
        /// values so that they are written at all. Empty sub-messages such as CpFTCProcessing are
        /// still encoded as present, so the round trip also checks that message presence is kept.
        /// </summary>
        public static IEnumerable<object[]> Messages()
        {
            // SPx configuration tree: radar -> processing -> channels, clutter map, debris channel, areas, tracking.
            yield return new object[] { new SPxRadar
            {
                // The bytes field appears as base64 in the JSON form, so this value exercises that
                // conversion both ways.
                Name = "radar 1", Sensorid = "s1", License = ByteString.CopyFrom(1, 2, 3), Usecentrallicencing = 1,
                Processingparameters = new SPxProcessingParameters
                {
                    Enabled = 1, Pimazimuthoffset = 1.5, Ftcprocessingconfig = new CpFTCProcessing(),
                    Cluttermapconfig = new CpClutterMap { Active = 1, Areaclutterparams = { new CpAreaClutterParamsPair { Areaid = "a1", Order = 2 } } },
                    Channelparameters = { new CpChannel { Id = "c1", Enabled = 1, Mhttrackerconfig = new CpMhtTracker(), Areablankingconfig = new CpAreaBlanking() } },
                    Debrischannelconfig = new CpDebrisChannel { Id = "d1", Cluttercombineconfig = new CpClutterCombine(), Thresholdingconfig = new CpDynamicThresholding() }
                },
                Datasourceconfig = new SPxDataSource { Sensoripaddress = "127.0.0.1", Sensorport = 5000, Gain = 0.5 },
                Distributionconfig = new CpDistribution { Format = 2, Ttl = 4 },
                Areas = { new Area { Id = "a1", Name = "north", Enabled = 1, Type = 3, Position = new Vector3 { X = 1, Y = 2, Z = 3 },
                    Points = { new Vector3 { X = 1 }, new Vector3 { Y = 1 } } } },
                Trackingparameters = { new CpTrackingParameters { Id = "t1", Atidirectionalmode = ATIDirectionMode.Unidirectional, Atidirection = 90 } },
                Videoradarsettings = new SPxVideoRadar()
            } };
            // Playback control and state.
            yield return new object[] { new CpPlayback { Playmode = PlaybackCommand.Goto, Playbackspeed = 2, Playbackpercentage = 40 } };
            yield return new object[] { new CpPlaybackInfo { Sensoruniqueid = "s1", Playbackpercentage = 40 } };
            // Track sighting.
            yield return new object[] { new TrackSighting { Id = "t1", Classificationtype = ClassificationTypes.ClBoat, Deletionreason = DeletedReason.DrLost,
                Status = SightingStatus.SsEstablished, Position = new Vector3 { X = 10, Y = -5 }, Areas = { "a1" }, Latitude = 51.5 } };
            // Sensor health.
            yield return new object[] { new SensorHealth { Sensoruniqueid = "s1", Cluttermaperror = true, Systemruntime = 99,
                Rotation = new SensorHealthInfo { Value = 24, Maxvalue = 30, Status = SensorHealthStatus.Warning } } };
            // Radar configuration and health.
            yield return new object[] { new ConfigurationData { Macaddress = "00:11", Model = new RadarModel(), Radarfeatures = RadarFeatureFlag.Autotune,
                Softwareversions = new SoftwareVersions { Firmware = "1.2" },
                Nvramcontents = new NVRamContents { Radar = 7, Lenstype = LensTypes.Cosecant, Orientation = OrientationTypes.Hanging } } };
            yield return new object[] { new Health { Transmitting = true, Ipclients = { "127.0.0.1" },
                Rotation = new HealthInfo { Value = 24, Status = RadarHealthStatus.Healthy, Warnallowance = 2 },
                Networkstate = new NetworkInfo { State = NetworkState.NetUp, Duplex = NetworkDuplex.NetFull, Speed = 100 } } };
        }

        [Theory]
        [MemberData(nameof(Messages))]
        public void Message_RoundTripsThroughBytesAndJson(IMessage message)
        {
            // Parsing through the message's own descriptor gives back the same concrete type, so
            // Assert.Equal compares the generated classes field by field.
            var parsed = message.Descriptor.Parser.ParseFrom(message.ToByteArray());
            Assert.Equal(message, parsed);

            // For a generated message, ToString returns its JSON form, so this checks the JSON
            // round trip with no separate formatter.
            var json = message.ToString();
            Assert.StartsWith("{", json);
            Assert.Equal(message, JsonParser.Default.Parse(json, message.Descriptor));
        }

        [Fact]
        public void ZeroEnumDefaults_AreNotWritten()
        {
            // Proto3 leaves out a scalar field that holds its default, and an enum's default is
            // its zero value. With every other field left unset, the encoding is empty only if
            // Flat, Normal and None are the zero members.
            Assert.Empty(new NVRamContents { Lenstype = LensTypes.Flat, Orientation = OrientationTypes.Normal }.ToByteArray());
            Assert.Empty(new CpTrackingParameters { Atidirectionalmode = ATIDirectionMode.None }.ToByteArray());
        }

        [Fact]
        public void EveryReflectionDescriptor_Loads()
        {
            // protoc writes one static "...Reflection" class with a public static Descriptor per
            // .proto file, so the count of 40 equals the number of proto files in both assemblies.
            // Adding or removing a file means updating this number.
            var holders = Assemblies.SelectMany(a => a.GetTypes())
                .Where(t => t.Name.EndsWith("Reflection") && t.GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static) != null).ToList();
            Assert.Equal(40, holders.Count);
            foreach (var holder in holders)
            {
                // The property is static, hence the null target. A null ClrType would mean a type
                // in the descriptor has no generated class bound to it.
                var file = (FileDescriptor)holder.GetProperty("Descriptor").GetValue(null);
                Assert.All(file.MessageTypes, m => Assert.NotNull(m.ClrType));
                Assert.All(file.EnumTypes, e => Assert.NotNull(e.ClrType));
            }

            // Each concrete message class must report a descriptor whose ClrType is itself, which
            // catches two classes sharing or swapping descriptors.
            var messages = Assemblies.SelectMany(a => a.GetTypes()).Where(t => typeof(IMessage).IsAssignableFrom(t) && !t.IsAbstract);
            foreach (var type in messages)
            {
                var descriptor = (MessageDescriptor)type.GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                Assert.Equal(type, descriptor.ClrType);
            }
        }
    }
}
