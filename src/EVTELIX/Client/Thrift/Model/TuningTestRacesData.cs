using System;
using System.Collections.Generic;
using System.Linq;
using Thrift.Collections;
using Thrift.Protocol;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX.Client.Thrift.Model
{
#if !SILVERLIGHT && !PocketPC
[Serializable]
#endif
public class TuningTestRacesData : TBase, TAbstractBase
{
    private long _carId;
    private List<TuningTestRaceData> _obsoleteRacesDistance1;
    private List<TuningTestRaceData> _obsoleteRacesDistance12;
    private List<TuningTestRaceData> _obsoleteRacesDistance14;
    private List<TuningTestRaceData> _obsoleteRacesDistance18;
    private Dictionary<TuningTestdriveKey, List<TuningTestRaceData>> _testRaces;

    public long CarId
    {
      get
      {
        return _carId;
      }
      set
      {
        __isset.carId = true;
        this._carId = value;
      }
    }

    public List<TuningTestRaceData> ObsoleteRacesDistance1
    {
      get
      {
        return _obsoleteRacesDistance1;
      }
      set
      {
        __isset.obsoleteRacesDistance1 = true;
        this._obsoleteRacesDistance1 = value;
      }
    }

    public List<TuningTestRaceData> ObsoleteRacesDistance12
    {
      get
      {
        return _obsoleteRacesDistance12;
      }
      set
      {
        __isset.obsoleteRacesDistance12 = true;
        this._obsoleteRacesDistance12 = value;
      }
    }

    public List<TuningTestRaceData> ObsoleteRacesDistance14
    {
      get
      {
        return _obsoleteRacesDistance14;
      }
      set
      {
        __isset.obsoleteRacesDistance14 = true;
        this._obsoleteRacesDistance14 = value;
      }
    }

    public List<TuningTestRaceData> ObsoleteRacesDistance18
    {
      get
      {
        return _obsoleteRacesDistance18;
      }
      set
      {
        __isset.obsoleteRacesDistance18 = true;
        this._obsoleteRacesDistance18 = value;
      }
    }

    public Dictionary<TuningTestdriveKey, List<TuningTestRaceData>> TestRaces
    {
      get
      {
        return _testRaces;
      }
      set
      {
        __isset.testRaces = true;
        this._testRaces = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT && !PocketPC
    [Serializable]
    #endif
    public struct Isset {
      public bool carId;
      public bool obsoleteRacesDistance1;
      public bool obsoleteRacesDistance12;
      public bool obsoleteRacesDistance14;
      public bool obsoleteRacesDistance18;
      public bool testRaces;
    }

    public TuningTestRacesData() {
    }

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
            if (field.Type == TType.I64) {
              CarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type); 
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                ObsoleteRacesDistance1 = new List<TuningTestRaceData>();
                TList _list122 = iprot.ReadListBegin();
                for( int _i123 = 0; _i123 < _list122.Count; ++_i123)
                {
                  TuningTestRaceData _elem124;
                  _elem124 = new TuningTestRaceData();
                  _elem124.Read(iprot);
                  ObsoleteRacesDistance1.Add(_elem124);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot,field.Type); 
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                ObsoleteRacesDistance12 = new List<TuningTestRaceData>();
                TList _list125 = iprot.ReadListBegin();
                for( int _i126 = 0; _i126 < _list125.Count; ++_i126)
                {
                  TuningTestRaceData _elem127;
                  _elem127 = new TuningTestRaceData();
                  _elem127.Read(iprot);
                  ObsoleteRacesDistance12.Add(_elem127);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot,field.Type); 
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                ObsoleteRacesDistance14 = new List<TuningTestRaceData>();
                TList _list128 = iprot.ReadListBegin();
                for( int _i129 = 0; _i129 < _list128.Count; ++_i129)
                {
                  TuningTestRaceData _elem130;
                  _elem130 = new TuningTestRaceData();
                  _elem130.Read(iprot);
                  ObsoleteRacesDistance14.Add(_elem130);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot,field.Type); 
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                ObsoleteRacesDistance18 = new List<TuningTestRaceData>();
                TList _list131 = iprot.ReadListBegin();
                for( int _i132 = 0; _i132 < _list131.Count; ++_i132)
                {
                  TuningTestRaceData _elem133;
                  _elem133 = new TuningTestRaceData();
                  _elem133.Read(iprot);
                  ObsoleteRacesDistance18.Add(_elem133);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot,field.Type); 
            }
            break;
          case 6:
            if (field.Type == TType.Map) {
              {
                TestRaces = new Dictionary<TuningTestdriveKey, List<TuningTestRaceData>>();
                TMap _map134 = iprot.ReadMapBegin();
                for( int _i135 = 0; _i135 < _map134.Count; ++_i135)
                {
                  TuningTestdriveKey _key136;
                  List<TuningTestRaceData> _val137;
                  _key136 = new TuningTestdriveKey();
                  _key136.Read(iprot);
                  {
                    _val137 = new List<TuningTestRaceData>();
                    TList _list138 = iprot.ReadListBegin();
                    for( int _i139 = 0; _i139 < _list138.Count; ++_i139)
                    {
                      TuningTestRaceData _elem140;
                      _elem140 = new TuningTestRaceData();
                      _elem140.Read(iprot);
                      _val137.Add(_elem140);
                    }
                    iprot.ReadListEnd();
                  }
                  TestRaces[_key136] = _val137;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot,field.Type); 
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot,field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TuningTestRacesData");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.carId) {
        field.Name = "carId";
        field.Type = TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(CarId);
        oprot.WriteFieldEnd();
      }
      if (ObsoleteRacesDistance1 != null && __isset.obsoleteRacesDistance1) {
        field.Name = "obsoleteRacesDistance1";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ObsoleteRacesDistance1.Count));
          foreach (TuningTestRaceData _iter141 in ObsoleteRacesDistance1)
          {
            _iter141.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ObsoleteRacesDistance12 != null && __isset.obsoleteRacesDistance12) {
        field.Name = "obsoleteRacesDistance12";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ObsoleteRacesDistance12.Count));
          foreach (TuningTestRaceData _iter142 in ObsoleteRacesDistance12)
          {
            _iter142.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ObsoleteRacesDistance14 != null && __isset.obsoleteRacesDistance14) {
        field.Name = "obsoleteRacesDistance14";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ObsoleteRacesDistance14.Count));
          foreach (TuningTestRaceData _iter143 in ObsoleteRacesDistance14)
          {
            _iter143.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ObsoleteRacesDistance18 != null && __isset.obsoleteRacesDistance18) {
        field.Name = "obsoleteRacesDistance18";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ObsoleteRacesDistance18.Count));
          foreach (TuningTestRaceData _iter144 in ObsoleteRacesDistance18)
          {
            _iter144.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TestRaces != null && __isset.testRaces) {
        field.Name = "testRaces";
        field.Type = TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.Struct, TType.List, TestRaces.Count));
          foreach (TuningTestdriveKey _iter145 in TestRaces.Keys)
          {
            _iter145.Write(oprot);
            {
              oprot.WriteListBegin(new TList(TType.Struct, TestRaces[_iter145].Count));
              foreach (TuningTestRaceData _iter146 in TestRaces[_iter145])
              {
                _iter146.Write(oprot);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      TuningTestRacesData other = that as TuningTestRacesData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.carId == other.__isset.carId) && ((!__isset.carId || (System.Object.Equals(CarId, other.CarId)))))
        && ((__isset.obsoleteRacesDistance1 == other.__isset.obsoleteRacesDistance1) && ((!__isset.obsoleteRacesDistance1 || (TCollections.Equals(ObsoleteRacesDistance1, other.ObsoleteRacesDistance1)))))
        && ((__isset.obsoleteRacesDistance12 == other.__isset.obsoleteRacesDistance12) && ((!__isset.obsoleteRacesDistance12 || (TCollections.Equals(ObsoleteRacesDistance12, other.ObsoleteRacesDistance12)))))
        && ((__isset.obsoleteRacesDistance14 == other.__isset.obsoleteRacesDistance14) && ((!__isset.obsoleteRacesDistance14 || (TCollections.Equals(ObsoleteRacesDistance14, other.ObsoleteRacesDistance14)))))
        && ((__isset.obsoleteRacesDistance18 == other.__isset.obsoleteRacesDistance18) && ((!__isset.obsoleteRacesDistance18 || (TCollections.Equals(ObsoleteRacesDistance18, other.ObsoleteRacesDistance18)))))
        && ((__isset.testRaces == other.__isset.testRaces) && ((!__isset.testRaces || (TCollections.Equals(TestRaces, other.TestRaces)))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((__isset.carId) ? CarId.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.obsoleteRacesDistance1) ? TCollections.GetHashCode(ObsoleteRacesDistance1) : 0);
        hashcode = (hashcode * 397) ^ ((__isset.obsoleteRacesDistance12) ? TCollections.GetHashCode(ObsoleteRacesDistance12) : 0);
        hashcode = (hashcode * 397) ^ ((__isset.obsoleteRacesDistance14) ? TCollections.GetHashCode(ObsoleteRacesDistance14) : 0);
        hashcode = (hashcode * 397) ^ ((__isset.obsoleteRacesDistance18) ? TCollections.GetHashCode(ObsoleteRacesDistance18) : 0);
        hashcode = (hashcode * 397) ^ ((__isset.testRaces) ? TCollections.GetHashCode(TestRaces) : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("TuningTestRacesData(");
      bool __first = true;
      if (__isset.carId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarId: ");
        __sb.Append(CarId);
      }
      if (ObsoleteRacesDistance1 != null && __isset.obsoleteRacesDistance1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ObsoleteRacesDistance1: ");
        __sb.Append(ObsoleteRacesDistance1);
      }
      if (ObsoleteRacesDistance12 != null && __isset.obsoleteRacesDistance12) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ObsoleteRacesDistance12: ");
        __sb.Append(ObsoleteRacesDistance12);
      }
      if (ObsoleteRacesDistance14 != null && __isset.obsoleteRacesDistance14) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ObsoleteRacesDistance14: ");
        __sb.Append(ObsoleteRacesDistance14);
      }
      if (ObsoleteRacesDistance18 != null && __isset.obsoleteRacesDistance18) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ObsoleteRacesDistance18: ");
        __sb.Append(ObsoleteRacesDistance18);
      }
      if (TestRaces != null && __isset.testRaces) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TestRaces: ");
        __sb.Append(TestRaces);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

		public void ConvertObsoleteContainersToNew()
		{
			if (TestRaces == null)
			{
				TestRaces = new Dictionary<TuningTestdriveKey, List<TuningTestRaceData>>();
			}
			ConvertObsoleteContainer(ObsoleteRacesDistance1, Distance.DISTANCE_1);
			ConvertObsoleteContainer(ObsoleteRacesDistance12, Distance.DISTANCE_1_2);
			ConvertObsoleteContainer(ObsoleteRacesDistance14, Distance.DISTANCE_1_4);
			ConvertObsoleteContainer(ObsoleteRacesDistance18, Distance.DISTANCE_1_8);
		}
		
		private void ConvertObsoleteContainer(List<TuningTestRaceData> list, Distance distance)
		{
			var key = new TuningTestdriveKey() {Distance = distance, Surface = Surface.ASPHALT};
			if (list != null && list.Count > 0)
			{
				TestRaces[key] = list.ToList();
				list.Clear();
			}
		}
		
		public TuningTestRaceData GetBest(Distance distance, Surface surface)
		{
			var key = new TuningTestdriveKey() { Surface = surface, Distance = distance };
			if (!TestRaces.ContainsKey(key) || TestRaces[key].Count == 0)	
			{
				return null;
			}

			var list = TestRaces[key];
			TuningTestRaceData bestResult = list[0];
			for (int i = 1; i < list.Count; i++)
			{
				if (list[i].GetTimeSec(distance) < bestResult.GetTimeSec(distance))
				{
					bestResult = list[i];
				}
			}
			return bestResult;
		}
		
		public List<TuningTestRaceData> GetRacesList(TuningTestdriveKey key)
		{
			return TestRaces.ContainsKey(key) ? TestRaces[key] : null;
		}
		
		public void AddRaceData(Distance distance, Surface surface, TuningTestRaceData raceData)
		{
			var key = new TuningTestdriveKey() { Surface = surface, Distance = distance };
			if (!TestRaces.ContainsKey(key))
			{
				TestRaces[key] = new List<TuningTestRaceData>();
			}
			TestRaces[key].Insert(0, raceData);
			if (TestRaces[key].Count > 10)
			{
				TestRaces[key] = TestRaces[key].GetRange(0, 10);
			}
		}

}
}
