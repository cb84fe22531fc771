// The request and response messages of RecorderStatusService2Soap (StartStatusSessionRequest stands in Status.cs); only the current device status result is read.
namespace MilestoneStatus {

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class StartStatusSessionRequestBody {
        /// <summary>
        /// A null token is left out of the message entirely, because EmitDefaultValue=false skips a
        /// member that holds its type's default. An empty string is not the default, so it is still
        /// written, as an empty token element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StartStatusSessionResponse {
        /// <summary>
        /// With IsWrapped=false, WCF adds no wrapper element of its own. This Name and Namespace
        /// alone identify the element expected directly under the SOAP Body of the reply, so
        /// changing either stops the reply from being matched to Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StartStatusSessionResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public StartStatusSessionResponseBody Body;
        /// <summary>
        /// WCF needs this parameterless constructor to create the message object before it fills
        /// Body from an incoming reply.
        /// </summary>
        public StartStatusSessionResponse() { }
        /// <summary>
        /// The body is held by reference, so changes made to that same body object later still show
        /// when this message is sent or read.
        /// </summary>
        public StartStatusSessionResponse(StartStatusSessionResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class StartStatusSessionResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StopStatusSessionRequest {
        /// <summary>
        /// On a request, the attribute names the outgoing element: the fields of
        /// StopStatusSessionRequestBody are written inside a StopStatusSession element in the
        /// recorder status namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StopStatusSession", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public StopStatusSessionRequestBody Body;
        /// <summary>
        /// Lets the message be created without a body and have Body assigned afterwards.
        /// </summary>
        public StopStatusSessionRequest() { }
        public StopStatusSessionRequest(StopStatusSessionRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class StopStatusSessionRequestBody {
        /// <summary>
        /// Order sets the sequence in which the serializer writes members and the sequence it
        /// expects when reading. Here token comes first and statusSessionId follows at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        /// <summary>
        /// The DataMember has no Name, so the XML element takes the field's own name. Renaming
        /// statusSessionId in code therefore renames it on the wire too.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string statusSessionId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StopStatusSessionResponse {
        /// <summary>
        /// The reply to StopStatusSession is matched on a StopStatusSessionResponse element in the
        /// recorder status namespace, directly under the SOAP Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StopStatusSessionResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public StopStatusSessionResponseBody Body;
        public StopStatusSessionResponse() { }
        /// <summary>
        /// Sets the single body part straight from the argument, the same way as every other
        /// response wrapper in this namespace.
        /// </summary>
        public StopStatusSessionResponse(StopStatusSessionResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class StopStatusSessionResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeEventStatusRequest {
        /// <summary>
        /// The element name SubscribeEventStatus comes from this attribute. The namespace of the
        /// token, statusSessionId and eventIds elements inside it comes from the DataContract
        /// namespace on SubscribeEventStatusRequestBody.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubscribeEventStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public SubscribeEventStatusRequestBody Body;
        public SubscribeEventStatusRequest() { }
        public SubscribeEventStatusRequest(SubscribeEventStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SubscribeEventStatusRequestBody {
        /// <summary>
        /// Omitted when null, as is every member in these bodies, since each one is marked
        /// EmitDefaultValue=false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string statusSessionId;
        /// <summary>
        /// Written third, at Order 2. A null eventIds reference is left out just like a null
        /// string, and the list contents are written according to the ArrayOfGuid contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public MilestoneStatus.ArrayOfGuid eventIds;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeEventStatusResponse {
        /// <summary>
        /// The reply element for the event subscription is found by this Name, so it must stay
        /// SubscribeEventStatusResponse to be read into Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubscribeEventStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public SubscribeEventStatusResponseBody Body;
        public SubscribeEventStatusResponse() { }
        public SubscribeEventStatusResponse(SubscribeEventStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SubscribeEventStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeDeviceStatusRequest {
        /// <summary>
        /// Has the same message shape as the event subscription, but sits inside a
        /// SubscribeDeviceStatus element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubscribeDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public SubscribeDeviceStatusRequestBody Body;
        public SubscribeDeviceStatusRequest() { }
        public SubscribeDeviceStatusRequest(SubscribeDeviceStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SubscribeDeviceStatusRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string statusSessionId;
        /// <summary>
        /// deviceIds takes Order 2 here, after the session id. The GetCurrentDeviceStatus and
        /// statistics bodies carry deviceIds at Order 1 because they have no statusSessionId.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public MilestoneStatus.ArrayOfGuid deviceIds;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeDeviceStatusResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubscribeDeviceStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public SubscribeDeviceStatusResponseBody Body;
        /// <summary>
        /// Allows an empty message that WCF fills in when the subscription reply arrives.
        /// </summary>
        public SubscribeDeviceStatusResponse() { }
        public SubscribeDeviceStatusResponse(SubscribeDeviceStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SubscribeDeviceStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeHardwareStatusRequest {
        /// <summary>
        /// A third subscription message with the same three-field layout; only the outer element
        /// name and the name of the id list differ from the device and event ones.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubscribeHardwareStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public SubscribeHardwareStatusRequestBody Body;
        public SubscribeHardwareStatusRequest() { }
        public SubscribeHardwareStatusRequest(SubscribeHardwareStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SubscribeHardwareStatusRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string statusSessionId;
        /// <summary>
        /// hardwareIds is a different element name from deviceIds, so a list placed in the wrong
        /// body class would be sent under the wrong name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public MilestoneStatus.ArrayOfGuid hardwareIds;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeHardwareStatusResponse {
        /// <summary>
        /// Matched on the SubscribeHardwareStatusResponse element in the recorder status namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubscribeHardwareStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public SubscribeHardwareStatusResponseBody Body;
        public SubscribeHardwareStatusResponse() { }
        public SubscribeHardwareStatusResponse(SubscribeHardwareStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SubscribeHardwareStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeConfigurationStatusRequest {
        /// <summary>
        /// Wraps SubscribeConfigurationStatusRequestBody, which carries a flag in the third
        /// position where the other subscriptions carry an id list.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubscribeConfigurationStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public SubscribeConfigurationStatusRequestBody Body;
        public SubscribeConfigurationStatusRequest() { }
        public SubscribeConfigurationStatusRequest(SubscribeConfigurationStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SubscribeConfigurationStatusRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string statusSessionId;
        /// <summary>
        /// EmitDefaultValue=false applies to a bool as well, and false is its default. So
        /// subscribe=false is not written at all, and only subscribe=true produces a subscribe
        /// element containing true. The receiver sees a missing element rather than an explicit
        /// false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public bool subscribe;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeConfigurationStatusResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SubscribeConfigurationStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public SubscribeConfigurationStatusResponseBody Body;
        public SubscribeConfigurationStatusResponse() { }
        /// <summary>
        /// Stores the given body as the reply's only part.
        /// </summary>
        public SubscribeConfigurationStatusResponse(SubscribeConfigurationStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SubscribeConfigurationStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatusRequest {
        /// <summary>
        /// Wraps GetStatusRequestBody in a GetStatus element. That body pairs the session id with a
        /// timeout instead of a list of ids.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetStatusRequestBody Body;
        public GetStatusRequest() { }
        public GetStatusRequest(GetStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetStatusRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        /// <summary>
        /// Sent at Order 1, after the token, and left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string statusSessionId;
        /// <summary>
        /// Follows the same default rule: 0 is an int's default and is omitted, while a value such
        /// as 5000 is written as a millisecondsTimeout element containing 5000. Negative numbers
        /// are written as they are.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public int millisecondsTimeout;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatusResponse {
        /// <summary>
        /// The GetStatus reply is expected as a GetStatusResponse element directly under the SOAP
        /// Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetStatusResponseBody Body;
        public GetStatusResponse() { }
        public GetStatusResponse(GetStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentDeviceStatusRequest {
        /// <summary>
        /// Sends the GetCurrentDeviceStatus element, whose body holds a token and a list of device
        /// ids but no session id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCurrentDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetCurrentDeviceStatusRequestBody Body;
        public GetCurrentDeviceStatusRequest() { }
        public GetCurrentDeviceStatusRequest(GetCurrentDeviceStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetCurrentDeviceStatusRequestBody {
        /// <summary>
        /// Sent at Order 0, as it is in every request body here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        /// <summary>
        /// This call has no statusSessionId, so deviceIds moves up to Order 1, right after token.
        /// The ids travel in the request itself rather than through an earlier subscription.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public MilestoneStatus.ArrayOfGuid deviceIds;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentDeviceStatusResponse {
        /// <summary>
        /// The GetCurrentDeviceStatusResponse element is looked for directly under the SOAP Body,
        /// and its contents are read into GetCurrentDeviceStatusResponseBody.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCurrentDeviceStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetCurrentDeviceStatusResponseBody Body;
        /// <summary>
        /// Used by WCF to build the reply object before reading the device status into Body.
        /// </summary>
        public GetCurrentDeviceStatusResponse() { }
        public GetCurrentDeviceStatusResponse(GetCurrentDeviceStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetCurrentDeviceStatusResponseBody {
        /// <summary>
        /// The result is matched by this exact member name in the recorder status namespace when
        /// the reply is read. If that element is absent, the field keeps its default of null, so
        /// code reading the result has to allow for null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MilestoneStatus.Status GetCurrentDeviceStatusResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentHardwareStatusRequest {
        /// <summary>
        /// The hardware counterpart of GetCurrentDeviceStatus, sent inside a
        /// GetCurrentHardwareStatus element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCurrentHardwareStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetCurrentHardwareStatusRequestBody Body;
        public GetCurrentHardwareStatusRequest() { }
        public GetCurrentHardwareStatusRequest(GetCurrentHardwareStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetCurrentHardwareStatusRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        /// <summary>
        /// Placed at Order 1, directly after token, because this body has no session id either.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public MilestoneStatus.ArrayOfGuid hardwareIds;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentHardwareStatusResponse {
        /// <summary>
        /// Matched on the GetCurrentHardwareStatusResponse element in the recorder status
        /// namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCurrentHardwareStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetCurrentHardwareStatusResponseBody Body;
        public GetCurrentHardwareStatusResponse() { }
        public GetCurrentHardwareStatusResponse(GetCurrentHardwareStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetCurrentHardwareStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecorderStatusRequest {
        /// <summary>
        /// The GetRecorderStatus request carries nothing but the token.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecorderStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetRecorderStatusRequestBody Body;
        public GetRecorderStatusRequest() { }
        public GetRecorderStatusRequest(GetRecorderStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetRecorderStatusRequestBody {
        /// <summary>
        /// If token is null, the GetRecorderStatus element is written with no child elements, since
        /// its only member is skipped.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecorderStatusResponse {
        /// <summary>
        /// The reply is matched on GetRecorderStatusResponse; any elements inside it that do not
        /// match a data member of the body are skipped.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecorderStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetRecorderStatusResponseBody Body;
        public GetRecorderStatusResponse() { }
        public GetRecorderStatusResponse(GetRecorderStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetRecorderStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecordingStorageStatusRequest {
        /// <summary>
        /// The GetRecordingStorageStatus request also carries only the token.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecordingStorageStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetRecordingStorageStatusRequestBody Body;
        public GetRecordingStorageStatusRequest() { }
        public GetRecordingStorageStatusRequest(GetRecordingStorageStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetRecordingStorageStatusRequestBody {
        /// <summary>
        /// Left out of the message when null, which leaves an empty GetRecordingStorageStatus
        /// element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecordingStorageStatusResponse {
        /// <summary>
        /// Matched on the GetRecordingStorageStatusResponse element directly under the SOAP Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecordingStorageStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetRecordingStorageStatusResponseBody Body;
        public GetRecordingStorageStatusResponse() { }
        public GetRecordingStorageStatusResponse(GetRecordingStorageStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetRecordingStorageStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetArchiveStorageStatusRequest {
        /// <summary>
        /// Built the same way as the recording storage request, but under the
        /// GetArchiveStorageStatus element name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetArchiveStorageStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetArchiveStorageStatusRequestBody Body;
        public GetArchiveStorageStatusRequest() { }
        public GetArchiveStorageStatusRequest(GetArchiveStorageStatusRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetArchiveStorageStatusRequestBody {
        /// <summary>
        /// The only member, so a null token again produces an empty request element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetArchiveStorageStatusResponse {
        /// <summary>
        /// Found by the GetArchiveStorageStatusResponse name in the recorder status namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetArchiveStorageStatusResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetArchiveStorageStatusResponseBody Body;
        public GetArchiveStorageStatusResponse() { }
        public GetArchiveStorageStatusResponse(GetArchiveStorageStatusResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetArchiveStorageStatusResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetVideoDeviceStatisticsRequest {
        /// <summary>
        /// The first of three statistics requests, all shaped alike: a token and a device id list
        /// inside an element named for the call.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetVideoDeviceStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetVideoDeviceStatisticsRequestBody Body;
        public GetVideoDeviceStatisticsRequest() { }
        public GetVideoDeviceStatisticsRequest(GetVideoDeviceStatisticsRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetVideoDeviceStatisticsRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        /// <summary>
        /// Sent at Order 1, after token; a null list is left out rather than sent as an empty list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public MilestoneStatus.ArrayOfGuid deviceIds;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetVideoDeviceStatisticsResponse {
        /// <summary>
        /// Matched on GetVideoDeviceStatisticsResponse; the element name must match exactly for
        /// Body to be filled.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetVideoDeviceStatisticsResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetVideoDeviceStatisticsResponseBody Body;
        public GetVideoDeviceStatisticsResponse() { }
        public GetVideoDeviceStatisticsResponse(GetVideoDeviceStatisticsResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetVideoDeviceStatisticsResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAudioDeviceStatisticsRequest {
        /// <summary>
        /// Same layout as the video statistics request, but under a GetAudioDeviceStatistics
        /// element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAudioDeviceStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetAudioDeviceStatisticsRequestBody Body;
        public GetAudioDeviceStatisticsRequest() { }
        public GetAudioDeviceStatisticsRequest(GetAudioDeviceStatisticsRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetAudioDeviceStatisticsRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        /// <summary>
        /// Element name deviceIds, namespace taken from the body's DataContract, sent at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public MilestoneStatus.ArrayOfGuid deviceIds;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAudioDeviceStatisticsResponse {
        /// <summary>
        /// Matched on the GetAudioDeviceStatisticsResponse element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAudioDeviceStatisticsResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetAudioDeviceStatisticsResponseBody Body;
        public GetAudioDeviceStatisticsResponse() { }
        public GetAudioDeviceStatisticsResponse(GetAudioDeviceStatisticsResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetAudioDeviceStatisticsResponseBody {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMetadataDeviceStatisticsRequest {
        /// <summary>
        /// The third statistics request, sent inside a GetMetadataDeviceStatistics element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMetadataDeviceStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetMetadataDeviceStatisticsRequestBody Body;
        public GetMetadataDeviceStatisticsRequest() { }
        public GetMetadataDeviceStatisticsRequest(GetMetadataDeviceStatisticsRequestBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetMetadataDeviceStatisticsRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        /// <summary>
        /// As in the other statistics bodies, the id list follows the token at Order 1 and is
        /// omitted when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public MilestoneStatus.ArrayOfGuid deviceIds;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMetadataDeviceStatisticsResponse {
        /// <summary>
        /// The reply is read from a GetMetadataDeviceStatisticsResponse element in the recorder
        /// status namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMetadataDeviceStatisticsResponse", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public GetMetadataDeviceStatisticsResponseBody Body;
        public GetMetadataDeviceStatisticsResponse() { }
        /// <summary>
        /// Like every wrapper constructor in this namespace, it assigns the single body part and
        /// does nothing else.
        /// </summary>
        public GetMetadataDeviceStatisticsResponse(GetMetadataDeviceStatisticsResponseBody Body) { this.Body = Body; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class GetMetadataDeviceStatisticsResponseBody {
    }
}
