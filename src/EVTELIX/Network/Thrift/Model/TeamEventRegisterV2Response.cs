/*
 * Maps a team event registration response to and from a Thrift protocol: an error code, a
 * restriction error struct, a list of per-event registration entries, a profile, sync details and
 * the player's cars. Setters and Read raise the matching __isset flags. Write, Equals, GetHashCode
 * and ToString act only on flagged fields, and Write and ToString also skip null references. The
 * list travels as a Thrift list of structs: a header giving element type and count, then each
 * element serialized in turn. Nested structs and list elements read and write themselves on the
 * same protocol, so their calls must be made at exactly these points in the stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]  
  public class TeamEventRegisterV2Response : TBase
  {
    private ResponseError _error;

    private RestrictionError _restrictionError;

    /// <summary>
    /// Holds the list reference it is given, so changes the caller makes to that list later appear
    /// in what Write sends.
    /// </summary>
    private List<TeamEventRegistrationInfo> _teamEventsRegistrationInfo;

    private Profile _profile;

    private ChallengeEventSyncDetails _syncDetails;

    private PlayerCars _playerCars;

    /// <summary>
    /// Six flags, one per field. A property assigned null still has its flag raised, which Equals
    /// observes even though Write omits the field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool restrictionError;
      public bool teamEventsRegistrationInfo;
      public bool profile;
      public bool syncDetails;
      public bool playerCars;
    }

    public TeamEventRegisterV2Response() {
    }

    public ResponseError Error {
      get { 
        return _error;
      }
      set {
        __isset.error = true;
        this._error = value;
      }
    }

    public RestrictionError RestrictionError {
      get { 
        return _restrictionError;
      }
      set {
        __isset.restrictionError = true;
        this._restrictionError = value;
      }
    }

    public List<TeamEventRegistrationInfo> TeamEventsRegistrationInfo {
      get { 
        return _teamEventsRegistrationInfo;
      }
      set {
        __isset.teamEventsRegistrationInfo = true;
        this._teamEventsRegistrationInfo = value;
      }
    }

    public Profile Profile {
      get { 
        return _profile;
      }
      set {
        __isset.profile = true;
        this._profile = value;
      }
    }

    public ChallengeEventSyncDetails SyncDetails {
      get { 
        return _syncDetails;
      }
      set {
        __isset.syncDetails = true;
        this._syncDetails = value;
      }
    }

    public PlayerCars PlayerCars {
      get { 
        return _playerCars;
      }
      set {
        __isset.playerCars = true;
        this._playerCars = value;
      }
    }

    /// <summary>
    /// Dispatches each field by ID until the Stop marker. Unknown IDs and wrong wire types are
    /// skipped so the stream stays aligned, and fields absent from the stream keep whatever the
    /// object held before.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              RestrictionError = new RestrictionError();
              RestrictionError.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // A fresh list replaces any earlier one. Its length comes from the count in the list
            // header, so the loop reads exactly that many elements and then closes the list.
            if (field.Type == TType.List) {
              {
                TeamEventsRegistrationInfo = new List<TeamEventRegistrationInfo>();
                TList _list12 = iprot.ReadListBegin();
                // A count of 0 skips the loop and leaves an empty, non-null list with its flag
                // set, so Write later sends an empty list rather than omitting field 3.
                for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                {
                  TeamEventRegistrationInfo _elem14 = new TeamEventRegistrationInfo();
                  _elem14 = new TeamEventRegistrationInfo();
                  // Each element reads its own struct, including its end marker, before the next
                  // element begins.
                  _elem14.Read(iprot);
                  TeamEventsRegistrationInfo.Add(_elem14);
                }
                // Must follow the last element so the protocol leaves list state before
                // ReadFieldEnd.
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              SyncDetails = new ChallengeEventSyncDetails();
              SyncDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the flagged, non-null fields in ID order and then the Stop marker. TField is reused,
    /// with all three members reassigned before each WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TeamEventRegisterV2Response");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (RestrictionError != null && __isset.restrictionError) {
        field.Name = "restrictionError";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        RestrictionError.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (TeamEventsRegistrationInfo != null && __isset.teamEventsRegistrationInfo) {
        field.Name = "teamEventsRegistrationInfo";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and the current count, and the loop must write
          // exactly that many elements. Every element must be non-null, because each one is asked
          // to write itself.
          oprot.WriteListBegin(new TList(TType.Struct, TeamEventsRegistrationInfo.Count));
          foreach (TeamEventRegistrationInfo _iter15 in TeamEventsRegistrationInfo)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (SyncDetails != null && __isset.syncDetails) {
        field.Name = "syncDetails";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        SyncDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Flags must match pairwise, and each set field is compared by value. The list goes through
    /// TCollections.Equals, which compares contents rather than list identity. Unset fields are
    /// ignored whatever they hold.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as TeamEventRegisterV2Response;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))      && ((__isset.restrictionError == other.__isset.restrictionError) && ((!__isset.restrictionError) || (System.Object.Equals(RestrictionError, other.RestrictionError))))      && ((__isset.teamEventsRegistrationInfo == other.__isset.teamEventsRegistrationInfo) && ((!__isset.teamEventsRegistrationInfo) || (TCollections.Equals(TeamEventsRegistrationInfo, other.TeamEventsRegistrationInfo))))      && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))      && ((__isset.syncDetails == other.__isset.syncDetails) && ((!__isset.syncDetails) || (System.Object.Equals(SyncDetails, other.SyncDetails))))      && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.error) ? 0 : (Error.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.restrictionError || RestrictionError == null) ? 0 : (RestrictionError.GetHashCode()));
        // The list's hash comes from TCollections.GetHashCode over its contents, so two lists with
        // the same elements hash alike. Unlike the other reference fields, no null test is made on
        // this line.
        hashcode = (hashcode * 397) ^ ((!__isset.teamEventsRegistrationInfo) ? 0 : (TCollections.GetHashCode(TeamEventsRegistrationInfo)));
        hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? 0 : (Profile.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.syncDetails || SyncDetails == null) ? 0 : (SyncDetails.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCars || PlayerCars == null) ? 0 : (PlayerCars.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Builds "TeamEventRegisterV2Response(" plus each set, non-null field as "Name: value",
    /// separated by ", " and closed with ")".
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("TeamEventRegisterV2Response(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      if (RestrictionError != null && __isset.restrictionError) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RestrictionError: ");
        __sb.Append(RestrictionError== null ? "<null>" : RestrictionError.ToString());
      }
      if (TeamEventsRegistrationInfo != null && __isset.teamEventsRegistrationInfo) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamEventsRegistrationInfo: ");
        // The list is passed as an ICollection, so the output shows its elements rather than just
        // the list's type name.
        __sb.Append((ICollection)TeamEventsRegistrationInfo);
      }
      if (Profile != null && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if (SyncDetails != null && __isset.syncDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SyncDetails: ");
        __sb.Append(SyncDetails== null ? "<null>" : SyncDetails.ToString());
      }
      if (PlayerCars != null && __isset.playerCars) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCars: ");
        __sb.Append(PlayerCars == null ? "<null>" : PlayerCars.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
