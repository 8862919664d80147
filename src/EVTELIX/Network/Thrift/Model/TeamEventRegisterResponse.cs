/*
 * Carries the result of a team event registration call and converts it to and from a Thrift
 * protocol stream. It has ten optional fields, ranging from enum codes and flags to nested structs
 * and a list. Each property setter raises a flag in the nested Isset struct, and Write, Equals,
 * GetHashCode and ToString use those flags to decide which fields are present. Read creates fresh
 * nested objects and lets each one read its own part of the stream, and Write hands each nested
 * object back to its own Write.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// The field IDs 1 to 10 and their wire types in Read and Write must agree with the other end of
  /// the stream. A mismatched type makes Read skip that field.
  /// </summary>
  [Serializable]
  public class TeamEventRegisterResponse : TBase, TAbstractBase
  {
    /// <summary>
    /// Backing fields. Assigning them directly leaves the presence flags down, so the value would
    /// not be written, compared or printed.
    /// </summary>
    private ResponseError _error;
    private RestrictionError _restrictionError;
    private List<TeamEventRegistrationInfo> _teamEventsRegistrationInfo;
    private bool _registered;
    private int _startTime;
    private TeamEventStage _teamEventStage;
    private Profile _profile;
    private ChallengeEventSyncDetails _syncDetails;
    private bool _teamTournamentInIntermediateState;
    private PlayerCars _playerCars;

    /// <summary>
    /// Every setter here follows this pattern: any value, including null or an enum member equal to
    /// 0, marks the field present.
    /// </summary>
    public ResponseError Error
    {
      get
      {
        return this._error;
      }
      set
      {
        this.__isset.error = true;
        this._error = value;
      }
    }

    public RestrictionError RestrictionError
    {
      get
      {
        return this._restrictionError;
      }
      set
      {
        this.__isset.restrictionError = true;
        this._restrictionError = value;
      }
    }

    /// <summary>
    /// The setter stores the caller's list reference, so later changes to that list also show up in
    /// this response.
    /// </summary>
    public List<TeamEventRegistrationInfo> TeamEventsRegistrationInfo
    {
      get
      {
        return this._teamEventsRegistrationInfo;
      }
      set
      {
        this.__isset.teamEventsRegistrationInfo = true;
        this._teamEventsRegistrationInfo = value;
      }
    }

    /// <summary>
    /// Because of the flag, setting Registered to false is not the same as never setting it. Write
    /// sends the false value, and Equals treats the two cases as unequal.
    /// </summary>
    public bool Registered
    {
      get
      {
        return this._registered;
      }
      set
      {
        this.__isset.registered = true;
        this._registered = value;
      }
    }

    public int StartTime
    {
      get
      {
        return this._startTime;
      }
      set
      {
        this.__isset.startTime = true;
        this._startTime = value;
      }
    }

    public TeamEventStage TeamEventStage
    {
      get
      {
        return this._teamEventStage;
      }
      set
      {
        this.__isset.teamEventStage = true;
        this._teamEventStage = value;
      }
    }

    public Profile Profile
    {
      get
      {
        return this._profile;
      }
      set
      {
        this.__isset.profile = true;
        this._profile = value;
      }
    }

    public ChallengeEventSyncDetails SyncDetails
    {
      get
      {
        return this._syncDetails;
      }
      set
      {
        this.__isset.syncDetails = true;
        this._syncDetails = value;
      }
    }

    public bool TeamTournamentInIntermediateState
    {
      get
      {
        return this._teamTournamentInIntermediateState;
      }
      set
      {
        this.__isset.teamTournamentInIntermediateState = true;
        this._teamTournamentInIntermediateState = value;
      }
    }

    public PlayerCars PlayerCars
    {
      get
      {
        return this._playerCars;
      }
      set
      {
        this.__isset.playerCars = true;
        this._playerCars = value;
      }
    }

    /// <summary>
    /// Presence flags, all false on a new instance. It is a public field, so callers can clear or
    /// raise a flag directly.
    /// </summary>
    public TeamEventRegisterResponse.Isset __isset;

    public TeamEventRegisterResponse()
    {
    }

        /// <summary>
        /// Reads fields until the stop marker, skipping unknown IDs and known IDs that arrive with
        /// an unexpected wire type. Nothing is cleared first, so fields missing from the stream
        /// keep values from any earlier use of this instance.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.I32)
                        {
                            // The wire integer is cast straight to the enum. C# allows values that
                            // have no named member, so Error may hold a number outside the
                            // declared members.
                            this.Error = (ResponseError)iprot.ReadI32();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 2:
                        if (field.Type == TType.Struct)
                        {
                            // A new object is assigned before it reads its own part of the stream.
                            // Any previous RestrictionError is replaced, not merged.
                            this.RestrictionError = new RestrictionError();
                            this.RestrictionError.Read(iprot);
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 3:
                        if (field.Type == TType.List)
                        {
                            // A new list replaces any old one, and the count in the list header
                            // decides how many elements are read, each as a
                            // TeamEventRegistrationInfo. A count of 0 yields an empty list that is
                            // still flagged, so Write sends it back as an empty list.
                            this.TeamEventsRegistrationInfo = new List<TeamEventRegistrationInfo>();
                            TList tList = iprot.ReadListBegin();
                            for (int i = 0; i < tList.Count; i++)
                            {
                                TeamEventRegistrationInfo teamEventRegistrationInfo = new TeamEventRegistrationInfo();
                                teamEventRegistrationInfo.Read(iprot);
                                this.TeamEventsRegistrationInfo.Add(teamEventRegistrationInfo);
                            }
                            iprot.ReadListEnd();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 4:
                        if (field.Type == TType.Bool)
                        {
                            this.Registered = iprot.ReadBool();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 5:
                        if (field.Type == TType.I32)
                        {
                            // StartTime is kept as the raw 32-bit integer from the stream, with no
                            // conversion or range check.
                            this.StartTime = iprot.ReadI32();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 6:
                        if (field.Type == TType.I32)
                        {
                            this.TeamEventStage = (TeamEventStage)iprot.ReadI32();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 7:
                        if (field.Type == TType.Struct)
                        {
                            this.Profile = new Profile();
                            this.Profile.Read(iprot);
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 8:
                        if (field.Type == TType.Struct)
                        {
                            this.SyncDetails = new ChallengeEventSyncDetails();
                            this.SyncDetails.Read(iprot);
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 9:
                        if (field.Type == TType.Bool)
                        {
                            this.TeamTournamentInIntermediateState = iprot.ReadBool();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 10:
                        if (field.Type == TType.Struct)
                        {
                            this.PlayerCars = new PlayerCars();
                            this.PlayerCars.Read(iprot);
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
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
        /// Value fields are written whenever they are flagged. Struct and list fields also need a
        /// non-null reference, so a field set to null is left out and the reader sees it as unset.
        /// Fields go out in ID order, and WriteFieldStop ends the receiving side's read loop.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("TeamEventRegisterResponse");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (this.__isset.error)
            {
                field.Name = "error";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                // Enums go out as their underlying integer, mirroring the cast in Read. A round
                // trip therefore keeps even values with no named member.
                oprot.WriteI32((int)this.Error);
                oprot.WriteFieldEnd();
            }
            if (this.RestrictionError != null && this.__isset.restrictionError)
            {
                field.Name = "restrictionError";
                field.Type = TType.Struct;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                this.RestrictionError.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.TeamEventsRegistrationInfo != null && this.__isset.teamEventsRegistrationInfo)
            {
                field.Name = "teamEventsRegistrationInfo";
                field.Type = TType.List;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                // The list header records element type Struct and takes the count before the
                // elements are written. Changing the list during the foreach loop would make the
                // enumeration throw.
                oprot.WriteListBegin(new TList(TType.Struct, this.TeamEventsRegistrationInfo.Count));
                foreach (TeamEventRegistrationInfo registrationInfo in this.TeamEventsRegistrationInfo)
                {
                    registrationInfo.Write(oprot);
                }
                oprot.WriteListEnd();
                oprot.WriteFieldEnd();
            }
            if (this.__isset.registered)
            {
                field.Name = "registered";
                field.Type = TType.Bool;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(this.Registered);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.startTime)
            {
                field.Name = "startTime";
                field.Type = TType.I32;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.StartTime);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.teamEventStage)
            {
                field.Name = "teamEventStage";
                field.Type = TType.I32;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)this.TeamEventStage);
                oprot.WriteFieldEnd();
            }
            if (this.Profile != null && this.__isset.profile)
            {
                field.Name = "profile";
                field.Type = TType.Struct;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                this.Profile.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.SyncDetails != null && this.__isset.syncDetails)
            {
                field.Name = "syncDetails";
                field.Type = TType.Struct;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                this.SyncDetails.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.teamTournamentInIntermediateState)
            {
                field.Name = "teamTournamentInIntermediateState";
                field.Type = TType.Bool;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(this.TeamTournamentInIntermediateState);
                oprot.WriteFieldEnd();
            }
            if (this.PlayerCars != null && this.__isset.playerCars)
            {
                field.Name = "playerCars";
                field.Type = TType.Struct;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                this.PlayerCars.Write(oprot);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

    /// <summary>
    /// Equal only when every field has matching presence flags and, where present, equal values.
    /// Nested structs are compared through object.Equals, which calls their own Equals. The list
    /// goes through TCollections.Equals, so its elements are compared in order rather than the two
    /// lists by reference. The checks are spread over three statements but form one chain that
    /// stops at the first difference.
    /// </summary>
    public override bool Equals(object that)
    {
      TeamEventRegisterResponse eventRegisterResponse = that as TeamEventRegisterResponse;
      if (eventRegisterResponse == null)
        return false;
      if (object.ReferenceEquals((object) this, (object) eventRegisterResponse))
        return true;
      if (this.__isset.error != eventRegisterResponse.__isset.error || this.__isset.error && !object.Equals((object) this.Error, (object) eventRegisterResponse.Error) || (this.__isset.restrictionError != eventRegisterResponse.__isset.restrictionError || this.__isset.restrictionError && !object.Equals((object) this.RestrictionError, (object) eventRegisterResponse.RestrictionError)) || (this.__isset.teamEventsRegistrationInfo != eventRegisterResponse.__isset.teamEventsRegistrationInfo || this.__isset.teamEventsRegistrationInfo && !TCollections.Equals((System.Collections.IEnumerable) this.TeamEventsRegistrationInfo, (System.Collections.IEnumerable) eventRegisterResponse.TeamEventsRegistrationInfo)) || (this.__isset.registered != eventRegisterResponse.__isset.registered || this.__isset.registered && !object.Equals((object) this.Registered, (object) eventRegisterResponse.Registered)) || (this.__isset.startTime != eventRegisterResponse.__isset.startTime || this.__isset.startTime && !object.Equals((object) this.StartTime, (object) eventRegisterResponse.StartTime)) || (this.__isset.teamEventStage != eventRegisterResponse.__isset.teamEventStage || this.__isset.teamEventStage && !object.Equals((object) this.TeamEventStage, (object) eventRegisterResponse.TeamEventStage)) || (this.__isset.profile != eventRegisterResponse.__isset.profile || this.__isset.profile && !object.Equals((object) this.Profile, (object) eventRegisterResponse.Profile)) || (this.__isset.syncDetails != eventRegisterResponse.__isset.syncDetails || this.__isset.syncDetails && !object.Equals((object) this.SyncDetails, (object) eventRegisterResponse.SyncDetails)))
        return false;
      // The ninth field is checked on its own, and any mismatch in flag or value ends the
      // comparison as unequal.
      if (this.__isset.teamTournamentInIntermediateState != eventRegisterResponse.__isset.teamTournamentInIntermediateState || this.__isset.teamTournamentInIntermediateState && !object.Equals((object) this.TeamTournamentInIntermediateState, (object) eventRegisterResponse.TeamTournamentInIntermediateState))
        return false;
      // The last field decides the result once all earlier fields have matched.
      return this.__isset.playerCars == eventRegisterResponse.__isset.playerCars && (!this.__isset.playerCars || object.Equals((object) this.PlayerCars, (object) eventRegisterResponse.PlayerCars));
    }

    /// <summary>
    /// Uses the same 397 multiply-and-XOR fold as the request, with unset fields adding 0. The list
    /// is hashed by content through TCollections.GetHashCode, which keeps it consistent with
    /// Equals. For example, with only StartTime = 30 set, fields 1 to 4 leave the accumulator at 0,
    /// field 5 gives 0*397^30 = 30, and field 6 gives 30*397 = 11910. The later steps keep
    /// multiplying and wrap silently on overflow in unchecked arithmetic.
    /// </summary>
    public override int GetHashCode()
    {
      int num = 0;
      num = num * 397 ^ (this.__isset.error ? this.Error.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.restrictionError ? this.RestrictionError.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.teamEventsRegistrationInfo ? TCollections.GetHashCode((System.Collections.IEnumerable) this.TeamEventsRegistrationInfo) : 0);
      num = num * 397 ^ (this.__isset.registered ? this.Registered.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.startTime ? this.StartTime.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.teamEventStage ? this.TeamEventStage.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.profile ? this.Profile.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.syncDetails ? this.SyncDetails.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.teamTournamentInIntermediateState ? this.TeamTournamentInIntermediateState.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.playerCars ? this.PlayerCars.GetHashCode() : 0);
      return num;
    }

    /// <summary>
    /// Prints each flagged field as "Name: value" in ID order, and the flag adds ", " before every
    /// field after the first. Reference fields that are flagged but null are left out rather than
    /// shown. With only StartTime = 30 set, the output is TeamEventRegisterResponse(StartTime: 30).
    /// </summary>
    public override string ToString()
    {
      TStringBuilder tstringBuilder = new TStringBuilder("TeamEventRegisterResponse(");
      bool flag = true;
      if (this.__isset.error)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("Error: ");
        tstringBuilder.Append((object) this.Error);
      }
      if (this.RestrictionError != null && this.__isset.restrictionError)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("RestrictionError: ");
        tstringBuilder.Append(this.RestrictionError == null ? "<null>" : this.RestrictionError.ToString());
      }
      if (this.TeamEventsRegistrationInfo != null && this.__isset.teamEventsRegistrationInfo)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("TeamEventsRegistrationInfo: ");
        tstringBuilder.Append((System.Collections.ICollection) this.TeamEventsRegistrationInfo);
      }
      if (this.__isset.registered)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("Registered: ");
        tstringBuilder.Append((object) this.Registered);
      }
      if (this.__isset.startTime)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("StartTime: ");
        tstringBuilder.Append((object) this.StartTime);
      }
      if (this.__isset.teamEventStage)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("TeamEventStage: ");
        tstringBuilder.Append((object) this.TeamEventStage);
      }
      if (this.Profile != null && this.__isset.profile)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("Profile: ");
        tstringBuilder.Append(this.Profile == null ? "<null>" : this.Profile.ToString());
      }
      if (this.SyncDetails != null && this.__isset.syncDetails)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("SyncDetails: ");
        tstringBuilder.Append(this.SyncDetails == null ? "<null>" : this.SyncDetails.ToString());
      }
      if (this.__isset.teamTournamentInIntermediateState)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("TeamTournamentInIntermediateState: ");
        tstringBuilder.Append((object) this.TeamTournamentInIntermediateState);
      }
      if (this.PlayerCars != null && this.__isset.playerCars)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("PlayerCars: ");
        tstringBuilder.Append(this.PlayerCars == null ? "<null>" : this.PlayerCars.ToString());
      }
      tstringBuilder.Append(")");
      return ((object) tstringBuilder).ToString();
    }

    /// <summary>
    /// Ten flags, one per property, all false on a new instance. The setters and Read raise them,
    /// and nothing in this type lowers them.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool error;
      public bool restrictionError;
      public bool teamEventsRegistrationInfo;
      public bool registered;
      public bool startTime;
      public bool teamEventStage;
      public bool profile;
      public bool syncDetails;
      public bool teamTournamentInIntermediateState;
      public bool playerCars;
    }
  }
}
