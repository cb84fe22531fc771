/*
 * Builds the reflection descriptor for a tracking-parameters proto file from embedded base64 bytes
 * and defines the ATIDirectionMode enum that this file declares. The static constructor registers
 * the enum's CLR type alongside the message type CpTrackingParameters, passing that type's Parser
 * and its property names, so reflection and JSON formatting can map descriptor fields and enum
 * values to .NET members. The descriptor is built once, on first access to the holder class.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cptrackingparameters.proto</summary>
  public static class CptrackingparametersReflection {

    #region Descriptor
    /// <summary>File descriptor for cptrackingparameters.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this getter first runs the static constructor, so the field is assigned before it
      // is returned.
      get { return descriptor; }
    }
    /// <summary>
    /// Set only in the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Executes once per application domain, before any member of the class is used, and decodes
    /// the concatenated base64 text into descriptor bytes.
    /// </summary>
    static CptrackingparametersReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpjcHRyYWNraW5ncGFyYW1ldGVycy5wcm90bxIZVHVuZ3N0ZW4uU0RLLlBy",
            "b3RvYnVmLlNweCKcDwoUQ3BUcmFja2luZ1BhcmFtZXRlcnMSCgoCaWQYASAB",
            "KAkSDAoEbmFtZRgCIAEoCRIRCglhc3NvY21hc2sYAyABKAUSFwoPYXRpaW50",
            "ZWdyYXRpb25tGAQgASgFEhcKD2F0aWludGVncmF0aW9ubhgFIAEoBRIjChth",
            "dGltYXhpbnRlZ3JhdGlvbm11bHRpcGxpZXIYBiABKAUSHQoVYXRpcmFuZ2Vy",
            "YXRldGhyZXNob2xkGAcgASgBEhcKD2F0aXVzZXJhbmdlcmF0ZRgIIAEoBRIc",
            "ChRjaGVja2F0aWNsb3NldG90cmFjaxgJIAEoBRITCgtjb2FzdGFnZW1heBgK",
            "IAEoBRITCgtjb2FzdGFnZW1pbhgLIAEoBRISCgpjb2FzdHNjYW5zGAwgASgF",
            "Eg8KB2V4Y2x1ZGUYDSABKAUSRwoSYXRpZGlyZWN0aW9uYWxtb2RlGA4gASgO",
            "MisuVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNweC5BVElEaXJlY3Rpb25Nb2Rl",
            "EhQKDGF0aWRpcmVjdGlvbhgPIAEoARIZChFhdGlkaXJlY3Rpb25lcnJvchgQ",
            "IAEoARIYChBtaW5wbG90cmFuZ2VzaXplGBEgASgBEhgKEG1heHBsb3RyYW5n",
            "ZXNpemUYEiABKAESGgoSbWlucGxvdGF6aW11dGhzaXplGBMgASgBEhoKEm1h",
            "eHBsb3RhemltdXRoc2l6ZRgUIAEoARIWCg5nZW5lcmF0ZXJlcG9ydBgVIAEo",
            "BRIbChNtYXh0cmFja2dhdGVhemltdXRoGBYgASgBEiEKGW1heHRyYWNrZ2F0",
            "ZWF6aW11dGhtZXRyZXMYFyABKAESGQoRbWF4dHJhY2tnYXRlcmFuZ2UYGCAB",
            "KAESGwoTbWlucGxvdGFtcGxpdHVkZWF0aRgZIAEoARIdChVtaW5wbG90YW1w",
            "bGl0dWRldHJhY2sYGiABKAESGwoTbWludHJhY2tnYXRlYXppbXV0aBgbIAEo",
            "ARIhChltaW50cmFja2dhdGVhemltdXRobWV0cmVzGBwgASgBEhkKEW1pbnRy",
            "YWNrZ2F0ZXJhbmdlGB0gASgBEh4KFm1lYXN1cmVkcmFuZ2VyYXRlbGltaXQY",
            "HiABKAESHQoVYXRpaW5pdGlhbGF6aW11dGhnYWluGB8gASgBEhsKE2F0aWlu",
            "aXRpYWxyYW5nZWdhaW4YICABKAESGQoRcmVkdWNlZHNpZ25hbGdhaW4YISAB",
            "KAESHgoWdGFyZ2V0Zml4ZWRnYWluYXppbXV0aBgiIAEoARIcChR0YXJnZXRm",
            "aXhlZGdhaW5yYW5nZRgjIAEoARIdChV0YXJnZXRtYXhhY2NlbGVyYXRpb24Y",
            "JCABKAESHQoVdGFyZ2V0bWF4ZGVjZWxlcmF0aW9uGCUgASgBEiAKGHRhcmdl",
            "dG1heGluaXRpYXRpb25zcGVlZBgmIAEoARIeChZ0YXJnZXRtYXh0cmFja2lu",
            "Z3NwZWVkGCcgASgBEiAKGHRhcmdldG1pbmluaXRpYXRpb25zcGVlZBgoIAEo",
            "ARIeChZ0YXJnZXRtaW50cmFja2luZ3NwZWVkGCkgASgBEhMKC21pbmF0aXJh",
            "bmdlGCogASgBEhMKC21heGF0aXJhbmdlGCsgASgBEiUKHXRhcmdldHNwZWVk",
            "Z2Fpbm1heGdhaW5hemltdXRoGCwgASgBEiUKHXRhcmdldHNwZWVkZ2Fpbm1p",
            "bmdhaW5hemltdXRoGC0gASgBEiMKG3RhcmdldHNwZWVkZ2Fpbm1heGdhaW5y",
            "YW5nZRguIAEoARIjCht0YXJnZXRzcGVlZGdhaW5taW5nYWlucmFuZ2UYLyAB",
            "KAESHwoXdGFyZ2V0c3BlZWRnYWlubWF4c3BlZWQYMCABKAESHwoXdGFyZ2V0",
            "c3BlZWRnYWlubWluc3BlZWQYMSABKAESGAoQdGFyZ2V0c3BlZWRzY2Fucxgy",
            "IAEoBRIZChFjb2FzdGV4dGVuZGVkdGltZRgzIAEoARIkChx0YXJnZXR0aW1l",
            "Z2Fpbm1heGdhaW5hemltdXRoGDQgASgBEiIKGnRhcmdldHRpbWVnYWlubWF4",
            "Z2FpbnJhbmdlGDUgASgBEiQKHHRhcmdldHRpbWVnYWlubWluZ2FpbmF6aW11",
            "dGgYNiABKAESIgoadGFyZ2V0dGltZWdhaW5taW5nYWlucmFuZ2UYNyABKAES",
            "FgoOdGFyZ2V0dHVybnJhdGUYOCABKAESFwoPdGFyZ2V0dHVybmFjY2VsGDkg",
            "ASgBEhkKEXRyYWNrY2FuYmVjcmVhdGVkGDogASgFEhUKDXRyYWNrY2FuZXhp",
            "c3QYOyABKAUSIwobdGFyZ2V0bWF4aW5pdGlhdGlvbnNwZWVkcmV2GDwgASgB",
            "EhQKDHJlcG9ydGFzbG9zdBg9IAEoBRIYChBtaW5wbG90d2VpZ2h0YXRpGD4g",
            "ASgBEhYKDmNsdXR0ZXJjb250cm9sGD8gASgFEh0KFWNsdXR0ZXJob2xkbXVs",
            "dGlwbGllchhAIAEoARIcChRjb2FzdG1hdHVyZWV4dGVuc2lvbhhBIAEoBRIa",
            "ChJtaW5wbG90d2VpZ2h0dHJhY2sYQiABKAEqQwoQQVRJRGlyZWN0aW9uTW9k",
            "ZRIICgROT05FEAASEgoOVU5JRElSRUNUSU9OQUwQARIRCg1CSURJUkVDVElP",
            "TkFMEAJCHKoCGVR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TcHhiBnByb3RvMw=="));
      // Supplying the enum's CLR type lets the descriptor bind ATIDirectionMode by type. The 66
      // property names for CpTrackingParameters are matched by position to the message's fields in
      // the descriptor, so reordering them would attach values to the wrong members.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpTrackingParameters), global::Pelnetor.SDK.Protobuf.Spx.CpTrackingParameters.Parser, new[]{ "Id", "Name", "Assocmask", "Atiintegrationm", "Atiintegrationn", "Atimaxintegrationmultiplier", "Atirangeratethreshold", "Atiuserangerate", "Checkaticlosetotrack", "Coastagemax", "Coastagemin", "Coastscans", "Exclude", "Atidirectionalmode", "Atidirection", "Atidirectionerror", "Minplotrangesize", "Maxplotrangesize", "Minplotazimuthsize", "Maxplotazimuthsize", "Generatereport", "Maxtrackgateazimuth", "Maxtrackgateazimuthmetres", "Maxtrackgaterange", "Minplotamplitudeati", "Minplotamplitudetrack", "Mintrackgateazimuth", "Mintrackgateazimuthmetres", "Mintrackgaterange", "Measuredrangeratelimit", "Atiinitialazimuthgain", "Atiinitialrangegain", "Reducedsignalgain", "Targetfixedgainazimuth", "Targetfixedgainrange", "Targetmaxacceleration", "Targetmaxdeceleration", "Targetmaxinitiationspeed", "Targetmaxtrackingspeed", "Targetmininitiationspeed", "Targetmintrackingspeed", "Minatirange", "Maxatirange", "Targetspeedgainmaxgainazimuth", "Targetspeedgainmingainazimuth", "Targetspeedgainmaxgainrange", "Targetspeedgainmingainrange", "Targetspeedgainmaxspeed", "Targetspeedgainminspeed", "Targetspeedscans", "Coastextendedtime", "Targettimegainmaxgainazimuth", "Targettimegainmaxgainrange", "Targettimegainmingainazimuth", "Targettimegainmingainrange", "Targetturnrate", "Targetturnaccel", "Trackcanbecreated", "Trackcanexist", "Targetmaxinitiationspeedrev", "Reportaslost", "Minplotweightati", "Cluttercontrol", "Clutterholdmultiplier", "Coastmatureextension", "Minplotweighttrack" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Enums
  /// <summary>
  /// C# enums can hold integers with no named member, so a value outside 0 to 2 can still be stored
  /// in a variable of this type.
  /// </summary>
  public enum ATIDirectionMode {
    /// <summary>
    /// Zero is the proto3 default, so an enum field that was never set reads as None. OriginalName
    /// keeps the upper-case names used in the descriptor and in JSON.
    /// </summary>
    [pbr::OriginalName("NONE")] None = 0,
    [pbr::OriginalName("UNIDIRECTIONAL")] Unidirectional = 1,
    [pbr::OriginalName("BIDIRECTIONAL")] Bidirectional = 2,
  }

  #endregion

}

#endregion Designer generated code
