/*
 * Holds the protocol buffer descriptors for the CC message types of the zenradex namespace. The
 * library uses them to parse and build those messages and to reach their fields by reflection. The
 * static constructor decodes a base64 string into bytes and asks the library to build one
 * FileDescriptor from them. A callback then stores that descriptor and, for each of 35 message
 * types, its MessageDescriptor and a FieldAccessorTable. Any first use of a static member runs the
 * constructor first. The message positions and property-name lists in the callback must match the
 * encoded descriptor exactly.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace zenradex {
  /// <summary>
  /// The debugger treats the class as non-user code, so stepping with default settings passes over
  /// the constructor and the Descriptor getter instead of entering them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Archery {

    #region Extension registration
    /// <summary>
    /// The body is empty, so the registry passed in is left unchanged and is never dereferenced;
    /// even a null argument does nothing here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each message type gets a pair of fields: its MessageDescriptor and a FieldAccessorTable
    /// typed by the message and its Builder. All 70 stay null until the assigner in the static
    /// constructor fills them. They are static members of this class, so reading any of them from
    /// outside first triggers that constructor. Outside readers therefore find them set, unless the
    /// constructor failed.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_zenradex_CCStatus__Descriptor;
    /// <summary>
    /// The accessor table lets the library get, set, clear and test fields of CCStatus and its
    /// Builder through field descriptors rather than typed properties. It is built from the
    /// descriptor on the line above, so it can only be created once that descriptor is assigned.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCStatus, global::zenradex.CCStatus.Builder> internal__static_zenradex_CCStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCHeartbeatRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCHeartbeatRequest, global::zenradex.CCHeartbeatRequest.Builder> internal__static_zenradex_CCHeartbeatRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCHeartbeatResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCHeartbeatResponse, global::zenradex.CCHeartbeatResponse.Builder> internal__static_zenradex_CCHeartbeatResponse__FieldAccessorTable;
    /// <summary>
    /// These fields are internal rather than private, so other code in the same assembly can read
    /// them directly.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_zenradex_CCPlayer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPlayer, global::zenradex.CCPlayer.Builder> internal__static_zenradex_CCPlayer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMap, global::zenradex.CCMap.Builder> internal__static_zenradex_CCMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCLoginRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCLoginRequest, global::zenradex.CCLoginRequest.Builder> internal__static_zenradex_CCLoginRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCLoginResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCLoginResponse, global::zenradex.CCLoginResponse.Builder> internal__static_zenradex_CCLoginResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCKickPlayerResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCKickPlayerResponse, global::zenradex.CCKickPlayerResponse.Builder> internal__static_zenradex_CCKickPlayerResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCReMatchRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCReMatchRequest, global::zenradex.CCReMatchRequest.Builder> internal__static_zenradex_CCReMatchRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCReMatchResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCReMatchResponse, global::zenradex.CCReMatchResponse.Builder> internal__static_zenradex_CCReMatchResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCAcceptRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCAcceptRequest, global::zenradex.CCAcceptRequest.Builder> internal__static_zenradex_CCAcceptRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCMatchQuitRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMatchQuitRequest, global::zenradex.CCMatchQuitRequest.Builder> internal__static_zenradex_CCMatchQuitRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCUpdatePlayerRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCUpdatePlayerRequest, global::zenradex.CCUpdatePlayerRequest.Builder> internal__static_zenradex_CCUpdatePlayerRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCChangeUserNameRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCChangeUserNameRequest, global::zenradex.CCChangeUserNameRequest.Builder> internal__static_zenradex_CCChangeUserNameRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCChatRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCChatRequest, global::zenradex.CCChatRequest.Builder> internal__static_zenradex_CCChatRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCChatResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCChatResponse, global::zenradex.CCChatResponse.Builder> internal__static_zenradex_CCChatResponse__FieldAccessorTable;
    /// <summary>
    /// CCXResponse's pair is filled from index 16. Its table, like those of CCHeartbeatResponse and
    /// CCKickPlayerResponse, lists only the single name Status.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_zenradex_CCXResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCXResponse, global::zenradex.CCXResponse.Builder> internal__static_zenradex_CCXResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCCollectMoneyRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCCollectMoneyRequest, global::zenradex.CCCollectMoneyRequest.Builder> internal__static_zenradex_CCCollectMoneyRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCUpdatePlayerResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCUpdatePlayerResponse, global::zenradex.CCUpdatePlayerResponse.Builder> internal__static_zenradex_CCUpdatePlayerResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCMatchRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMatchRequest, global::zenradex.CCMatchRequest.Builder> internal__static_zenradex_CCMatchRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCMatchResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMatchResponse, global::zenradex.CCMatchResponse.Builder> internal__static_zenradex_CCMatchResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCPVPRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPVPRequest, global::zenradex.CCPVPRequest.Builder> internal__static_zenradex_CCPVPRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCPVPResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPVPResponse, global::zenradex.CCPVPResponse.Builder> internal__static_zenradex_CCPVPResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCShootResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCShootResponse, global::zenradex.CCShootResponse.Builder> internal__static_zenradex_CCShootResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCExchangeTurnResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCExchangeTurnResponse, global::zenradex.CCExchangeTurnResponse.Builder> internal__static_zenradex_CCExchangeTurnResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCWinResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCWinResponse, global::zenradex.CCWinResponse.Builder> internal__static_zenradex_CCWinResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCPVPRankByIdRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPVPRankByIdRequest, global::zenradex.CCPVPRankByIdRequest.Builder> internal__static_zenradex_CCPVPRankByIdRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCPVPRankByIdResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPVPRankByIdResponse, global::zenradex.CCPVPRankByIdResponse.Builder> internal__static_zenradex_CCPVPRankByIdResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCLeaveRoomRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCLeaveRoomRequest, global::zenradex.CCLeaveRoomRequest.Builder> internal__static_zenradex_CCLeaveRoomRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCLeaveRoomResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCLeaveRoomResponse, global::zenradex.CCLeaveRoomResponse.Builder> internal__static_zenradex_CCLeaveRoomResponse__FieldAccessorTable;
    /// <summary>
    /// CCScoreArray's descriptor is filled from index 30, the fourth-from-last message the assigner
    /// reads.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_zenradex_CCScoreArray__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCScoreArray, global::zenradex.CCScoreArray.Builder> internal__static_zenradex_CCScoreArray__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCGameData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCGameData, global::zenradex.CCGameData.Builder> internal__static_zenradex_CCGameData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCAchievment__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCAchievment, global::zenradex.CCAchievment.Builder> internal__static_zenradex_CCAchievment__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_zenradex_CCOnSaleInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCOnSaleInfo, global::zenradex.CCOnSaleInfo.Builder> internal__static_zenradex_CCOnSaleInfo__FieldAccessorTable;
    /// <summary>
    /// The last pair, for CCMapLevel, is filled from MessageTypes[34], the 35th and final index the
    /// assigner reads.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_zenradex_CCMapLevel__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMapLevel, global::zenradex.CCMapLevel.Builder> internal__static_zenradex_CCMapLevel__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the private field without any check. The static constructor runs before this getter
    /// is first used from outside, so outside callers get the built FileDescriptor. Inside the
    /// assigner it is read only after the root has been stored.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once, by the first statement of the assigner, to the root the library passes in; nothing
    /// else writes it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

     /// <summary>
     /// The encoded descriptor as base64 text, split across string literals that are joined into
     /// one string. As a static field initializer it is assigned before the static constructor body
     /// runs, so the decode step always sees the complete text. It must stay valid base64. It must
     /// also encode the message types in the order the assigner indexes them.
     /// </summary>
     readonly static string descriptorData =
       "Cg1hcmNoZXJ5LnByb3RvEglqdW5lcmtpbmciMAoIQ0NTdGF0dXMSDgoGc3Rh" +
       "dHVzGAEgAigFEhQKDGVycm9yX3JlYXNvbhgCIAEoCSIlChJDQ0hlYXJ0YmVh" +
       "dFJlcXVlc3QSDwoHdXNlcl9pZBgBIAIoCSI6ChNDQ0hlYXJ0YmVhdFJlc3Bv" +
       "bnNlEiMKBnN0YXR1cxgBIAIoCzITLmp1bmVya2luZy5DQ1N0YXR1cyK4BAoI" +
       "Q0NQbGF5ZXISDwoHdXNlcl9pZBgBIAIoCRIRCgl1c2VyX25hbWUYAiABKAkS" +
       "EQoJZXhwX3RvdGFsGAMgASgDEg0KBWxldmVsGAQgASgFEgwKBHdpbnMYBSAB" +
       "KAUSEgoKdG90YWxfZ2FtZRgGIAEoBRISCgppY29uX2luZGV4GAcgASgFEhEK" +
       "CWJvd19pbmRleBgIIAEoBRIQCghpc19yb2JvdBgJIAEoCBIZChFsYXN0X2Nv" +
       "bGxlY3RfdGltZRgKIAEoAxINCgV3aW5fMRgLIAEoBRINCgV3aW5fMhgMIAEo" +
       "BRINCgV3aW5fMxgNIAEoBRINCgV3aW5fNBgOIAEoBRINCgV3aW5fNRgPIAEo" +
       "BRIUCgx0b3RhbF9nYW1lXzEYECABKAUSFAoMdG90YWxfZ2FtZV8yGBEgASgF" +
       "EhQKDHRvdGFsX2dhbWVfMxgSIAEoBRIUCgx0b3RhbF9nYW1lXzQYEyABKAUS" +
       "FAoMdG90YWxfZ2FtZV81GBQgASgFEhMKC3RvdGFsX2F3YXJkGBUgASgDEhEK" +
       "CXB1cl90b2tlbhgWIAEoCRINCgV0YXNrcxgXIAEoCRITCgt3aW5zX3N0cmVh" +
       "axgYIAEoBRIXCg9tYXhfd2luc19zdHJlYWsYGSABKAUSFgoObWF4X2xvZ2lu" +
       "X2RheXMYGiABKAUSDAoEY29pbhgbIAEoBRIYChB0b3RhbF9hd2FyZF90aW1l" +
       "GBwgASgDEhIKCnJpbmdfY291bnQYHSABKAkiggEKBUNDTWFwEg4KBm1hcF9p" +
       "ZBgBIAIoBRIRCgllbnRyeV9mZWUYAiABKAUSDgoGcmV3YXJkGAMgASgFEhsK" +
       "E29ubGluZV9wbGF5ZXJfY291bnQYBCABKAUSEAoIZGlzdGFuY2UYBSABKAUS" +
       "FwoPYnVsbGV5ZV9lbmFibGVkGAYgASgIIoQBCg5DQ0xvZ2luUmVxdWVzdBIP" +
       "Cgd1c2VyX2lkGAEgAigJEgwKBHR5cGUYAiACKAUSFgoOY2xpZW50X3ZlcnNp" +
       "b24YAyABKAUSEwoLY2xpZW50X2RhdGUYBCABKAUSEgoKbG9naW5fZGF5cxgF" +
       "IAEoBRISCgpyaW5nX2NvdW50GAYgASgJIp4CCg9DQ0xvZ2luUmVzcG9uc2US" +
       "IwoGc3RhdHVzGAEgAigLMhMuanVuZXJraW5nLkNDU3RhdHVzEhAKCG9sZF91" +
       "c2VyGAIgAigIEiMKBnBsYXllchgDIAEoCzITLmp1bmVya2luZy5DQ1BsYXll" +
       "chIWCg5jdXJyX3RpbWVzdGFtcBgEIAEoAxIUCgxpc19zaG93X3JhbmsYBSAB" +
       "KAgSHQoVaXNfc2hvd19vbmxpbmVfcGxheWVyGAYgASgIEhMKC29uc2FsZV90" +
       "eXBlGAcgASgFEhgKEG9uc2FsZV9ib3dfaW5kZXgYCCABKAUSEwoLb25zYWxl" +
       "X3RpbWUYCSABKAMSHgoEbWFwcxgKIAMoCzIQLmp1bmVya2luZy5DQ01hcCI7" +
       "ChRDQ0tpY2tQbGF5ZXJSZXNwb25zZRIjCgZzdGF0dXMYASACKAsyEy5qdW5l" +
       "cmtpbmcuQ0NTdGF0dXMiNAoQQ0NSZU1hdGNoUmVxdWVzdBIPCgd1c2VyX2lk" +
       "GAEgAigJEg8KB29wcG9faWQYAiACKAkiSQoRQ0NSZU1hdGNoUmVzcG9uc2US" +
       "IwoGc3RhdHVzGAEgAigLMhMuanVuZXJraW5nLkNDU3RhdHVzEg8KB29wcG9f" +
       "aWQYAiABKAkiNQoPQ0NBY2NlcHRSZXF1ZXN0Eg8KB3VzZXJfaWQYASACKAkS" +
       "EQoJaXNfYWNjZXB0GAIgASgIIjsKEkNDTWF0Y2hRdWl0UmVxdWVzdBIPCgd1" +
       "c2VyX2lkGAEgAigJEhQKDGNvbnRlc3RfdHlwZRgCIAEoBSI3ChVDQ1VwZGF0" +
       "ZVBsYXllclJlcXVlc3QSDwoHdXNlcl9pZBgBIAIoCRINCgVpbmRleBgCIAEo" +
       "BSI9ChdDQ0NoYW5nZVVzZXJOYW1lUmVxdWVzdBIPCgd1c2VyX2lkGAEgAigJ" +
       "EhEKCXVzZXJfbmFtZRgCIAEoCSJCCg1DQ0NoYXRSZXF1ZXN0Eg8KB3VzZXJf" +
       "aWQYASACKAkSDwoHY2hhdF9pZBgCIAEoBRIPCgdtZXNzYWdlGAMgASgJIlcK" +
       "DkNDQ2hhdFJlc3BvbnNlEiMKBnN0YXR1cxgBIAIoCzITLmp1bmVya2luZy5D" +
       "Q1N0YXR1cxIPCgdjaGF0X2lkGAIgASgFEg8KB21lc3NhZ2UYAyABKAkiMgoL" +
       "Q0NYUmVzcG9uc2USIwoGc3RhdHVzGAEgAigLMhMuanVuZXJraW5nLkNDU3Rh" +
       "dHVzIigKFUNDQ29sbGVjdE1vbmV5UmVxdWVzdBIPCgd1c2VyX2lkGAEgAigJ" +
       "InAKFkNDVXBkYXRlUGxheWVyUmVzcG9uc2USIwoGc3RhdHVzGAEgAigLMhMu" +
       "anVuZXJraW5nLkNDU3RhdHVzEgwKBHR5cGUYAiABKAUSIwoGcGxheWVyGAMg" +
       "ASgLMhMuanVuZXJraW5nLkNDUGxheWVyInEKDkNDTWF0Y2hSZXF1ZXN0Eg8K" +
       "B3VzZXJfaWQYASACKAkSEgoKbGV2ZWxfaW5mbxgCIAEoBRIRCglmcmllbmRf" +
       "aWQYAyABKAkSFAoMY29udGVzdF90eXBlGAQgASgFEhEKCWJvd19pbmRleBgF" +
       "IAEoBSLtAgoPQ0NNYXRjaFJlc3BvbnNlEiMKBnN0YXR1cxgBIAIoCzITLmp1" +
       "bmVya2luZy5DQ1N0YXR1cxIqCg1vcHBvbmVudF9pbmZvGAIgASgLMhMuanVu" +
       "ZXJraW5nLkNDUGxheWVyEiYKCXNlbGZfaW5mbxgDIAEoCzITLmp1bmVya2lu" +
       "Zy5DQ1BsYXllchIQCghpc19maXJzdBgEIAEoCBIUCgxjb250ZXN0X3R5cGUY" +
       "BSABKAUSDQoFcm91bmQYBiABKAUSKgoLcm91bmRfc3RhdGUYByABKAsyFS5q" +
       "dW5lcmtpbmcuQ0NHYW1lRGF0YRIoCgdzY29yZV9hGAggASgLMhcuanVuZXJr" +
       "aW5nLkNDU2NvcmVBcnJheRIoCgdzY29yZV9iGAkgASgLMhcuanVuZXJraW5n" +
       "LkNDU2NvcmVBcnJheRITCgtpc19uZXdfZ2FtZRgKIAEoCBIVCg1pc19vcHBv" +
       "X3JvYm90GAsgASgIIn4KDENDUFZQUmVxdWVzdBIPCgd1c2VyX2lkGAEgAigJ" +
       "EgwKBHR5cGUYAiACKAUSDQoFcm91bmQYAyABKAUSDQoFYWltUHgYBCABKAIS" +
       "DQoFYWltUHkYBSABKAISDQoFYWltUHoYBiABKAISEwoLYXJyb3dfaW5kZXgY" +
       "ByABKAUipwIKDUNDUFZQUmVzcG9uc2USIwoGc3RhdHVzGAEgAigLMhMuanVu" +
       "ZXJraW5nLkNDU3RhdHVzEgwKBHR5cGUYAiACKAUSDQoFcm91bmQYAyABKAUS" +
       "DQoFYWltUHgYBCABKAISDQoFYWltUHkYBSABKAISDQoFYWltUHoYBiABKAIS" +
       "EwoLYXJyb3dfaW5kZXgYByABKAUSKAoHc2NvcmVfYRgIIAEoCzIXLmp1bmVy" +
       "a2luZy5DQ1Njb3JlQXJyYXkSKAoHc2NvcmVfYhgJIAEoCzIXLmp1bmVya2lu" +
       "Zy5DQ1Njb3JlQXJyYXkSEgoKbmV4dF9yb3VuZBgKIAEoBRIqCgtyb3VuZF9z" +
       "dGF0ZRgLIAEoCzIVLmp1bmVya2luZy5DQ0dhbWVEYXRhIsoBCg9DQ1Nob290" +
       "UmVzcG9uc2USIwoGc3RhdHVzGAEgAigLMhMuanVuZXJraW5nLkNDU3RhdHVz" +
       "EigKB3Njb3JlX2EYAiABKAsyFy5qdW5lcmtpbmcuQ0NTY29yZUFycmF5EigK" +
       "B3Njb3JlX2IYAyABKAsyFy5qdW5lcmtpbmcuQ0NTY29yZUFycmF5EhIKCm5l" +
       "eHRfcm91bmQYBCABKAUSKgoLcm91bmRfc3RhdGUYBiABKAsyFS5qdW5lcmtp" +
       "bmcuQ0NHYW1lRGF0YSLWAQoWQ0NFeGNoYW5nZVR1cm5SZXNwb25zZRIjCgZz" +
       "dGF0dXMYASACKAsyEy5qdW5lcmtpbmcuQ0NTdGF0dXMSDwoHaXNfdHVybhgC" +
       "IAEoCBINCgVyb3VuZBgDIAEoBRIjCgRkYXRhGAQgASgLMhUuanVuZXJraW5n" +
       "LkNDR2FtZURhdGESKAoHc2NvcmVfYRgFIAEoCzIXLmp1bmVya2luZy5DQ1Nj" +
       "b3JlQXJyYXkSKAoHc2NvcmVfYhgGIAEoCzIXLmp1bmVya2luZy5DQ1Njb3Jl" +
       "QXJyYXkiwQEKDUNDV2luUmVzcG9uc2USEwoLZ2FtZV9yZXN1bHQYASACKAUS" +
       "IwoGcGxheWVyGAIgASgLMhMuanVuZXJraW5nLkNDUGxheWVyEhAKCGNvaW5f" +
       "YWRkGAMgASgFEhAKCGV4cHJfYWRkGAQgASgFEigKB3Njb3JlX2EYBSABKAsy" +
       "Fy5qdW5lcmtpbmcuQ0NTY29yZUFycmF5EigKB3Njb3JlX2IYBiABKAsyFy5q" +
       "dW5lcmtpbmcuQ0NTY29yZUFycmF5IjkKFENDUFZQUmFua0J5SWRSZXF1ZXN0" +
       "Eg8KB3VzZXJfaWQYASACKAkSEAoIcXVlcnlfaWQYAiACKAkiWwoVQ0NQVlBS" +
       "YW5rQnlJZFJlc3BvbnNlEiMKBnN0YXR1cxgBIAIoCzITLmp1bmVya2luZy5D" +
       "Q1N0YXR1cxIPCgd1c2VyX2lkGAIgASgJEgwKBHJhbmsYAyABKAUiMwoSQ0NM" +
       "ZWF2ZVJvb21SZXF1ZXN0Eg8KB3VzZXJfaWQYASACKAkSDAoEdHlwZRgCIAEo" +
       "BSKRAQoTQ0NMZWF2ZVJvb21SZXNwb25zZRIjCgZzdGF0dXMYASACKAsyEy5q" +
       "dW5lcmtpbmcuQ0NTdGF0dXMSDAoEdHlwZRgCIAEoBRIjCgZwbGF5ZXIYAyAB" +
       "KAsyEy5qdW5lcmtpbmcuQ0NQbGF5ZXISEAoIY29pbl9hZGQYBCABKAUSEAoI" +
       "ZXhwcl9hZGQYBSABKAUiYwoMQ0NTY29yZUFycmF5Eg8KB3Njb3JlXzEYASAC" +
       "KAUSDwoHc2NvcmVfMhgCIAIoBRIPCgdzY29yZV8zGAMgAigFEg8KB3Njb3Jl" +
       "XzQYBCACKAUSDwoHc2NvcmVfNRgFIAIoBSJoCgpDQ0dhbWVEYXRhEhIKCndp" +
       "bmRfc3BlZWQYASABKAISDAoEdHlwZRgCIAEoBRIMCgRwb3N4GAMgASgCEgwK" +
       "BHBvc3kYBCABKAISDAoEcG9zehgFIAEoAhIOCgZzcGVlZHgYBiABKAIiLwoM" +
       "Q0NBY2hpZXZtZW50Eg8KB3Rhc2tfaWQYASACKAUSDgoGcmV3YXJkGAIgASgF" +
       "IlIKDENDT25TYWxlSW5mbxITCgtvbnNhbGVfdHlwZRgBIAEoBRIYChBvbnNh" +
       "bGVfYm93X2luZGV4GAIgASgFEhMKC29uc2FsZV90aW1lGAMgASgDIl4KCkND" +
       "TWFwTGV2ZWwSDgoGbWFwX2lkGAEgAigFEhAKCHdpbmRfbWF4GAIgASgCEhAK" +
       "CHdpbmRfbWluGAMgASgCEg0KBXBvc194GAQgASgCEg0KBXBvc196GAUgASgF";
    #endregion

    #region Constructor
    /// <summary>
    /// The runtime runs this once per application domain, before the first use of any static
    /// member. It blocks concurrent first uses until it finishes, so they never see half-filled
    /// fields. If anything inside throws, every later use of the class throws
    /// TypeInitializationException.
    /// </summary>
    static Archery() {
      // Convert.FromBase64String throws FormatException if the text is not valid base64, for
      // example a stray character or wrong padding. Inside this constructor that surfaces as the
      // TypeInitializationException described above.
      byte[] descriptorBytes = global::System.Convert.FromBase64String(
          descriptorData);

      // The library invokes this callback with the FileDescriptor it has built from the bytes, and
      // the callback wires the static fields to that descriptor. As an anonymous method declared
      // inside the class, it can assign the private descriptor field directly.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner =
          delegate(pbd::FileDescriptor root) {
        // Storing the root first is required. Every following line reads Descriptor.MessageTypes,
        // and the Descriptor getter returns this field. Without this assignment those reads would
        // dereference null and throw NullReferenceException.
        descriptor = root;
        // MessageTypes lists the top-level messages in the order they appear in the encoded
        // descriptor, so index 0 must hold the CCStatus definition. A wrong index would bind the
        // CCStatus class to another message's fields.
        internal__static_zenradex_CCStatus__Descriptor = Descriptor.MessageTypes[0];
        // The table pairs names with the descriptor's fields by position: "Status" with the first
        // field and "ErrorReason" with the second. The library then locates the matching members
        // on the message and builder by each name. Renaming a CCStatus property without changing
        // this list, or the reverse, breaks reflective access to that field.
        internal__static_zenradex_CCStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCStatus, global::zenradex.CCStatus.Builder>(internal__static_zenradex_CCStatus__Descriptor,
                new string[] { "Status", "ErrorReason", });
        // Index 1. Its table has the single name UserId, which pairs with the first field of the
        // message at that position.
        internal__static_zenradex_CCHeartbeatRequest__Descriptor = Descriptor.MessageTypes[1];
        internal__static_zenradex_CCHeartbeatRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCHeartbeatRequest, global::zenradex.CCHeartbeatRequest.Builder>(internal__static_zenradex_CCHeartbeatRequest__Descriptor,
                new string[] { "UserId", });
        // Index 2. This table is identical in shape to the CCKickPlayerResponse table at index 7
        // and the CCXResponse table at index 16; only the message type and descriptor differ.
        internal__static_zenradex_CCHeartbeatResponse__Descriptor = Descriptor.MessageTypes[2];
        internal__static_zenradex_CCHeartbeatResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCHeartbeatResponse, global::zenradex.CCHeartbeatResponse.Builder>(internal__static_zenradex_CCHeartbeatResponse__Descriptor,
                new string[] { "Status", });
        // CCPlayer has the longest list, 29 names, one per field of its descriptor at index 3 and
        // in the same order. For example the 11th name, Win1, goes with the 11th field, and
        // TotalGame1 with the 16th. Inserting a name earlier in the list would shift every later
        // pairing by one.
        internal__static_zenradex_CCPlayer__Descriptor = Descriptor.MessageTypes[3];
        internal__static_zenradex_CCPlayer__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPlayer, global::zenradex.CCPlayer.Builder>(internal__static_zenradex_CCPlayer__Descriptor,
                new string[] { "UserId", "UserName", "ExpTotal", "Level", "Wins", "TotalGame", "IconIndex", "BowIndex", "IsRobot", "LastCollectTime", "Win1", "Win2", "Win3", "Win4", "Win5", "TotalGame1", "TotalGame2", "TotalGame3", "TotalGame4", "TotalGame5", "TotalAward", "PurToken", "Tasks", "WinsStreak", "MaxWinsStreak", "MaxLoginDays", "Coin", "TotalAwardTime", "RingCount", });
        // CCMap at index 4 takes six names ending in BulleyeEnabled. The spelling must match the
        // CCMap property exactly as written, since lookup is by exact name.
        internal__static_zenradex_CCMap__Descriptor = Descriptor.MessageTypes[4];
        internal__static_zenradex_CCMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMap, global::zenradex.CCMap.Builder>(internal__static_zenradex_CCMap__Descriptor,
                new string[] { "MapId", "EntryFee", "Reward", "OnlinePlayerCount", "Distance", "BulleyeEnabled", });
        // CCLoginRequest at index 5 shares the names UserId and RingCount with CCPlayer. Each
        // table resolves its names only against its own message and builder types, so the same
        // name in two tables refers to two unrelated properties.
        internal__static_zenradex_CCLoginRequest__Descriptor = Descriptor.MessageTypes[5];
        internal__static_zenradex_CCLoginRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCLoginRequest, global::zenradex.CCLoginRequest.Builder>(internal__static_zenradex_CCLoginRequest__Descriptor,
                new string[] { "UserId", "Type", "ClientVersion", "ClientDate", "LoginDays", "RingCount", });
        // CCLoginResponse at index 6 lists ten names, with Maps in the tenth position. OnsaleType,
        // OnsaleBowIndex and OnsaleTime appear here at positions 7 to 9 and again in CCOnSaleInfo
        // at positions 1 to 3, each bound separately.
        internal__static_zenradex_CCLoginResponse__Descriptor = Descriptor.MessageTypes[6];
        internal__static_zenradex_CCLoginResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCLoginResponse, global::zenradex.CCLoginResponse.Builder>(internal__static_zenradex_CCLoginResponse__Descriptor,
                new string[] { "Status", "OldUser", "Player", "CurrTimestamp", "IsShowRank", "IsShowOnlinePlayer", "OnsaleType", "OnsaleBowIndex", "OnsaleTime", "Maps", });
        internal__static_zenradex_CCKickPlayerResponse__Descriptor = Descriptor.MessageTypes[7];
        internal__static_zenradex_CCKickPlayerResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCKickPlayerResponse, global::zenradex.CCKickPlayerResponse.Builder>(internal__static_zenradex_CCKickPlayerResponse__Descriptor,
                new string[] { "Status", });
        // Indexes rise by one per message with no gaps, from 0 for CCStatus to 34 for CCMapLevel.
        // Adding a message to the descriptor data means inserting a pair at its matching index and
        // shifting every pair that follows.
        internal__static_zenradex_CCReMatchRequest__Descriptor = Descriptor.MessageTypes[8];
        internal__static_zenradex_CCReMatchRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCReMatchRequest, global::zenradex.CCReMatchRequest.Builder>(internal__static_zenradex_CCReMatchRequest__Descriptor,
                new string[] { "UserId", "OppoId", });
        // CCReMatchResponse at index 9 lists OppoId second, after Status, while CCReMatchRequest
        // at index 8 also has OppoId second, after UserId. The position decides which field each
        // name is paired with.
        internal__static_zenradex_CCReMatchResponse__Descriptor = Descriptor.MessageTypes[9];
        internal__static_zenradex_CCReMatchResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCReMatchResponse, global::zenradex.CCReMatchResponse.Builder>(internal__static_zenradex_CCReMatchResponse__Descriptor,
                new string[] { "Status", "OppoId", });
        internal__static_zenradex_CCAcceptRequest__Descriptor = Descriptor.MessageTypes[10];
        internal__static_zenradex_CCAcceptRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCAcceptRequest, global::zenradex.CCAcceptRequest.Builder>(internal__static_zenradex_CCAcceptRequest__Descriptor,
                new string[] { "UserId", "IsAccept", });
        internal__static_zenradex_CCMatchQuitRequest__Descriptor = Descriptor.MessageTypes[11];
        internal__static_zenradex_CCMatchQuitRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMatchQuitRequest, global::zenradex.CCMatchQuitRequest.Builder>(internal__static_zenradex_CCMatchQuitRequest__Descriptor,
                new string[] { "UserId", "ContestType", });
        internal__static_zenradex_CCUpdatePlayerRequest__Descriptor = Descriptor.MessageTypes[12];
        internal__static_zenradex_CCUpdatePlayerRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCUpdatePlayerRequest, global::zenradex.CCUpdatePlayerRequest.Builder>(internal__static_zenradex_CCUpdatePlayerRequest__Descriptor,
                new string[] { "UserId", "Index", });
        internal__static_zenradex_CCChangeUserNameRequest__Descriptor = Descriptor.MessageTypes[13];
        internal__static_zenradex_CCChangeUserNameRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCChangeUserNameRequest, global::zenradex.CCChangeUserNameRequest.Builder>(internal__static_zenradex_CCChangeUserNameRequest__Descriptor,
                new string[] { "UserId", "UserName", });
        // CCChatRequest at index 14 and CCChatResponse at index 15 each have three names, with
        // ChatId second and Message third. Only the first entry differs: UserId in one, Status in
        // the other.
        internal__static_zenradex_CCChatRequest__Descriptor = Descriptor.MessageTypes[14];
        internal__static_zenradex_CCChatRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCChatRequest, global::zenradex.CCChatRequest.Builder>(internal__static_zenradex_CCChatRequest__Descriptor,
                new string[] { "UserId", "ChatId", "Message", });
        internal__static_zenradex_CCChatResponse__Descriptor = Descriptor.MessageTypes[15];
        internal__static_zenradex_CCChatResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCChatResponse, global::zenradex.CCChatResponse.Builder>(internal__static_zenradex_CCChatResponse__Descriptor,
                new string[] { "Status", "ChatId", "Message", });
        internal__static_zenradex_CCXResponse__Descriptor = Descriptor.MessageTypes[16];
        internal__static_zenradex_CCXResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCXResponse, global::zenradex.CCXResponse.Builder>(internal__static_zenradex_CCXResponse__Descriptor,
                new string[] { "Status", });
        internal__static_zenradex_CCCollectMoneyRequest__Descriptor = Descriptor.MessageTypes[17];
        internal__static_zenradex_CCCollectMoneyRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCCollectMoneyRequest, global::zenradex.CCCollectMoneyRequest.Builder>(internal__static_zenradex_CCCollectMoneyRequest__Descriptor,
                new string[] { "UserId", });
        // CCUpdatePlayerResponse takes index 18, after CCCollectMoneyRequest at 17, rather than
        // sitting next to CCUpdatePlayerRequest at 12. The index follows each message's position
        // in the descriptor data, not any grouping by name.
        internal__static_zenradex_CCUpdatePlayerResponse__Descriptor = Descriptor.MessageTypes[18];
        internal__static_zenradex_CCUpdatePlayerResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCUpdatePlayerResponse, global::zenradex.CCUpdatePlayerResponse.Builder>(internal__static_zenradex_CCUpdatePlayerResponse__Descriptor,
                new string[] { "Status", "Type", "Player", });
        // CCMatchRequest at index 19 has five names, with BowIndex fifth. CCPlayer's BowIndex is
        // its eighth, so identical names sit at different field positions in different tables.
        internal__static_zenradex_CCMatchRequest__Descriptor = Descriptor.MessageTypes[19];
        internal__static_zenradex_CCMatchRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMatchRequest, global::zenradex.CCMatchRequest.Builder>(internal__static_zenradex_CCMatchRequest__Descriptor,
                new string[] { "UserId", "LevelInfo", "FriendId", "ContestType", "BowIndex", });
        // CCMatchResponse at index 20 has eleven names. For example RoundState is seventh, ScoreA
        // eighth and ScoreB ninth, matching the seventh to ninth fields of that descriptor.
        internal__static_zenradex_CCMatchResponse__Descriptor = Descriptor.MessageTypes[20];
        internal__static_zenradex_CCMatchResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMatchResponse, global::zenradex.CCMatchResponse.Builder>(internal__static_zenradex_CCMatchResponse__Descriptor,
                new string[] { "Status", "OpponentInfo", "SelfInfo", "IsFirst", "ContestType", "Round", "RoundState", "ScoreA", "ScoreB", "IsNewGame", "IsOppoRobot", });
        // CCPVPRequest at index 21 has seven names, and CCPVPResponse at index 22 below has
        // eleven. After the first name, Type, Round, AimPx, AimPy, AimPz and ArrowIndex appear in
        // the same order in both lists, at positions 2 to 7.
        internal__static_zenradex_CCPVPRequest__Descriptor = Descriptor.MessageTypes[21];
        internal__static_zenradex_CCPVPRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPVPRequest, global::zenradex.CCPVPRequest.Builder>(internal__static_zenradex_CCPVPRequest__Descriptor,
                new string[] { "UserId", "Type", "Round", "AimPx", "AimPy", "AimPz", "ArrowIndex", });
        internal__static_zenradex_CCPVPResponse__Descriptor = Descriptor.MessageTypes[22];
        internal__static_zenradex_CCPVPResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPVPResponse, global::zenradex.CCPVPResponse.Builder>(internal__static_zenradex_CCPVPResponse__Descriptor,
                new string[] { "Status", "Type", "Round", "AimPx", "AimPy", "AimPz", "ArrowIndex", "ScoreA", "ScoreB", "NextRound", "RoundState", });
        // CCShootResponse at index 23 repeats ScoreA, ScoreB, NextRound and RoundState from
        // CCPVPResponse. Here they sit at positions 2 to 5 instead of 8 to 11, so its accessors
        // come from its own descriptor positions.
        internal__static_zenradex_CCShootResponse__Descriptor = Descriptor.MessageTypes[23];
        internal__static_zenradex_CCShootResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCShootResponse, global::zenradex.CCShootResponse.Builder>(internal__static_zenradex_CCShootResponse__Descriptor,
                new string[] { "Status", "ScoreA", "ScoreB", "NextRound", "RoundState", });
        internal__static_zenradex_CCExchangeTurnResponse__Descriptor = Descriptor.MessageTypes[24];
        internal__static_zenradex_CCExchangeTurnResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCExchangeTurnResponse, global::zenradex.CCExchangeTurnResponse.Builder>(internal__static_zenradex_CCExchangeTurnResponse__Descriptor,
                new string[] { "Status", "IsTurn", "Round", "Data", "ScoreA", "ScoreB", });
        // CCWinResponse at index 25 and CCLeaveRoomResponse at index 29 both list Player, CoinAdd
        // and ExprAdd. They occupy positions 2 to 4 here and 3 to 5 there.
        internal__static_zenradex_CCWinResponse__Descriptor = Descriptor.MessageTypes[25];
        internal__static_zenradex_CCWinResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCWinResponse, global::zenradex.CCWinResponse.Builder>(internal__static_zenradex_CCWinResponse__Descriptor,
                new string[] { "GameResult", "Player", "CoinAdd", "ExprAdd", "ScoreA", "ScoreB", });
        internal__static_zenradex_CCPVPRankByIdRequest__Descriptor = Descriptor.MessageTypes[26];
        internal__static_zenradex_CCPVPRankByIdRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPVPRankByIdRequest, global::zenradex.CCPVPRankByIdRequest.Builder>(internal__static_zenradex_CCPVPRankByIdRequest__Descriptor,
                new string[] { "UserId", "QueryId", });
        // CCPVPRankByIdResponse at index 27 puts UserId second, after Status, whereas
        // CCPVPRankByIdRequest at 26 puts it first. The name ties an accessor to a property, while
        // its position ties it to a field.
        internal__static_zenradex_CCPVPRankByIdResponse__Descriptor = Descriptor.MessageTypes[27];
        internal__static_zenradex_CCPVPRankByIdResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCPVPRankByIdResponse, global::zenradex.CCPVPRankByIdResponse.Builder>(internal__static_zenradex_CCPVPRankByIdResponse__Descriptor,
                new string[] { "Status", "UserId", "Rank", });
        internal__static_zenradex_CCLeaveRoomRequest__Descriptor = Descriptor.MessageTypes[28];
        internal__static_zenradex_CCLeaveRoomRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCLeaveRoomRequest, global::zenradex.CCLeaveRoomRequest.Builder>(internal__static_zenradex_CCLeaveRoomRequest__Descriptor,
                new string[] { "UserId", "Type", });
        internal__static_zenradex_CCLeaveRoomResponse__Descriptor = Descriptor.MessageTypes[29];
        internal__static_zenradex_CCLeaveRoomResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCLeaveRoomResponse, global::zenradex.CCLeaveRoomResponse.Builder>(internal__static_zenradex_CCLeaveRoomResponse__Descriptor,
                new string[] { "Status", "Type", "Player", "CoinAdd", "ExprAdd", });
        // CCScoreArray at index 30 has five names, Score1 to Score5, paired with its first through
        // fifth fields in that order.
        internal__static_zenradex_CCScoreArray__Descriptor = Descriptor.MessageTypes[30];
        internal__static_zenradex_CCScoreArray__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCScoreArray, global::zenradex.CCScoreArray.Builder>(internal__static_zenradex_CCScoreArray__Descriptor,
                new string[] { "Score1", "Score2", "Score3", "Score4", "Score5", });
        // CCGameData at index 31 uses names such as Posx and Speedx, while CCMapLevel at index 34
        // uses PosX and PosZ. Reflection lookup by name is case-sensitive, so each list must match
        // its own class's casing exactly.
        internal__static_zenradex_CCGameData__Descriptor = Descriptor.MessageTypes[31];
        internal__static_zenradex_CCGameData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCGameData, global::zenradex.CCGameData.Builder>(internal__static_zenradex_CCGameData__Descriptor,
                new string[] { "WindSpeed", "Type", "Posx", "Posy", "Posz", "Speedx", });
        // CCAchievment is spelled as it stands here and in its field declarations. Its two names,
        // TaskId and Reward, pair with the first and second fields at index 32.
        internal__static_zenradex_CCAchievment__Descriptor = Descriptor.MessageTypes[32];
        internal__static_zenradex_CCAchievment__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCAchievment, global::zenradex.CCAchievment.Builder>(internal__static_zenradex_CCAchievment__Descriptor,
                new string[] { "TaskId", "Reward", });
        internal__static_zenradex_CCOnSaleInfo__Descriptor = Descriptor.MessageTypes[33];
        internal__static_zenradex_CCOnSaleInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCOnSaleInfo, global::zenradex.CCOnSaleInfo.Builder>(internal__static_zenradex_CCOnSaleInfo__Descriptor,
                new string[] { "OnsaleType", "OnsaleBowIndex", "OnsaleTime", });
        // CCMapLevel is the last index read, 34. Any message type placed after it in the
        // descriptor data would get no descriptor field or accessor table here.
        internal__static_zenradex_CCMapLevel__Descriptor = Descriptor.MessageTypes[34];
        internal__static_zenradex_CCMapLevel__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::zenradex.CCMapLevel, global::zenradex.CCMapLevel.Builder>(internal__static_zenradex_CCMapLevel__Descriptor,
                new string[] { "MapId", "WindMax", "WindMin", "PosX", "PosZ", });
        // The assigner's return value is an optional ExtensionRegistry. Returning null supplies
        // none, which agrees with RegisterAllExtensions adding nothing.
        return null;
      };
      // Builds the FileDescriptor from the bytes with an empty dependency array and hands the
      // result to the assigner. When the constructor ends, all 71 static fields are therefore set.
      // If the bytes do not form a valid descriptor, the library throws and the class fails to
      // initialize.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorBytes,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
}
#endregion Designer generated code
