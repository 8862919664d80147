/*
 * Holds the results of one tuning test race: the opponent game, the 0-60 and 0-100 times, top
 * speed, and a time for each race distance. The data can be built from plain arguments, from
 * player statistics, from a binary stream or from a Thrift client model. It can be written back to
 * a stream or to that model. Values are kept as floats in memory and turned into ints with
 * Upgrades.ToFixedFloat and back with FromFixedFloat at each boundary. The value -1 stands for a
 * time that was not recorded.
 */
using Thrift.Protocol;
using System.IO;
using System.Collections.Generic;
using System;
using Thrift.Transport;
using Thrift;

using N2O.Util;

namespace EVTELIX.BinarySerialized
{
  public class TuningTestRaceData : IBinarySerializable
  {
    public readonly Network.Thrift.Model.OpponentGame opponentGame;

    /// <summary>
    /// The first and binary constructors fill all nine listed distances. The statistics and Thrift
    /// constructors add only the distances their source holds, so a lookup must go through GetTime.
    /// </summary>
    public readonly Dictionary<Network.Thrift.Model.Distance, float> times;

    /// <summary>
    /// Every constructor overwrites these initial -1 values.
    /// </summary>
    public readonly float time60 = -1;
    public readonly float time100 = -1;
    public readonly float topSpeed = -1;

    /// <summary>
    /// Distances that are not passed are stored as -1 entries rather than left out, so all nine
    /// keys exist.
    /// </summary>
    public TuningTestRaceData(Network.Thrift.Model.OpponentGame opponentGame_,
        float time60_ = -1, float time100_ = -1, float topSpeed_ = -1,
        float timeDistance_1_ = -1, float timeDistance_1_2_ = -1, float timeDistance_1_4_ = -1,
        float timeDistance_1_8_ = -1, float timeDistance_60FT_ = -1, float timeDistance_85FT_ = -1,
        float timeDistance_165FT_ = -1, float timeDistance_330FT_ = -1, float timeDistance_1000FT_ = -1)
    {
      opponentGame = opponentGame_;

      this.time60 = time60_;
      this.time100 = time100_;
      this.topSpeed = topSpeed_;

      times = new Dictionary<Network.Thrift.Model.Distance, float>();
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1, timeDistance_1_);
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1_2, timeDistance_1_2_);
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1_4, timeDistance_1_4_);
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1_8, timeDistance_1_8_);
      times.Add(Network.Thrift.Model.Distance.DISTANCE_60FT, timeDistance_60FT_);
      times.Add(Network.Thrift.Model.Distance.DISTANCE_85FT, timeDistance_85FT_);
      times.Add(Network.Thrift.Model.Distance.DISTANCE_165FT, timeDistance_165FT_);
      times.Add(Network.Thrift.Model.Distance.DISTANCE_330FT, timeDistance_330FT_);
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1000FT, timeDistance_1000FT_);
    }

    /// <summary>
    /// Only distances found in statistics.DistanceData are copied. Because this walks every
    /// Distance enum value, it can also keep distances outside the nine that the binary format
    /// writes.
    /// </summary>
    public TuningTestRaceData(Network.Thrift.Model.OpponentGame opponentGame_, FullPlayerStatistics statistics)
    {
      opponentGame = opponentGame_;
      time60 = statistics.Time60;
      time100 = statistics.Time100;
      topSpeed = statistics.TopSpeed;

      times = new Dictionary<Network.Thrift.Model.Distance, float>();
      foreach (Network.Thrift.Model.Distance distance in Enum.GetValues(typeof(Network.Thrift.Model.Distance)))
      {
        if (statistics.DistanceData.ContainsKey(distance)) {          
          times.Add(distance, statistics.DistanceData[distance].Time);
        }
      }
    }

    /// <summary>
    /// Reads fields in exactly the order GetBinaryData writes them: the Thrift opponent game, three
    /// fixed ints, then nine distance times. Changing one order without the other misreads every
    /// later value.
    /// </summary>
    public TuningTestRaceData(BinaryReader reader)
    {
      opponentGame = Serialization.ReadThrift<Network.Thrift.Model.OpponentGame>(reader);
      time60 = Upgrades.FromFixedFloat(reader.ReadInt32());
      time100 = Upgrades.FromFixedFloat(reader.ReadInt32());
      topSpeed = Upgrades.FromFixedFloat(reader.ReadInt32());

      times = new Dictionary<Network.Thrift.Model.Distance, float>();
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1, Upgrades.FromFixedFloat(reader.ReadInt32()));
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1_2, Upgrades.FromFixedFloat(reader.ReadInt32()));
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1_4, Upgrades.FromFixedFloat(reader.ReadInt32()));
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1_8, Upgrades.FromFixedFloat(reader.ReadInt32()));
      times.Add(Network.Thrift.Model.Distance.DISTANCE_60FT, Upgrades.FromFixedFloat(reader.ReadInt32()));
      times.Add(Network.Thrift.Model.Distance.DISTANCE_85FT, Upgrades.FromFixedFloat(reader.ReadInt32()));
      times.Add(Network.Thrift.Model.Distance.DISTANCE_165FT, Upgrades.FromFixedFloat(reader.ReadInt32()));
      times.Add(Network.Thrift.Model.Distance.DISTANCE_330FT, Upgrades.FromFixedFloat(reader.ReadInt32()));
      times.Add(Network.Thrift.Model.Distance.DISTANCE_1000FT, Upgrades.FromFixedFloat(reader.ReadInt32()));
    }

    /// <summary>
    /// The Thrift Times map is copied as it stands, so this object holds only the distances that
    /// the map held.
    /// </summary>
    public TuningTestRaceData(Client.Thrift.Model.TuningTestRaceData tuningTestRaceData)
    {
      opponentGame = tuningTestRaceData.OpponentGame;
      time60 = Upgrades.FromFixedFloat(tuningTestRaceData.Time60);
      time100 = Upgrades.FromFixedFloat(tuningTestRaceData.Time100);
      topSpeed = Upgrades.FromFixedFloat(tuningTestRaceData.TopSpeed);

      times = new Dictionary<Network.Thrift.Model.Distance, float>();
      foreach (KeyValuePair<Network.Thrift.Model.Distance, int> pair in tuningTestRaceData.Times)
      {
        times.Add(pair.Key, Upgrades.FromFixedFloat(pair.Value));
      }
    }

    /// <summary>
    /// Gives -1 for a distance with no entry. For example, data built from statistics without a
    /// DISTANCE_1_8 record returns -1 for that distance.
    /// </summary>
    public float GetTime(Network.Thrift.Model.Distance distance)
    {
      if (times.ContainsKey(distance))
      {
        return times[distance];
      }
      return -1;
    }

    /// <summary>
    /// Writes all nine distances whether or not they have entries. A missing one is written as
    /// ToFixedFloat(-1), so reading the stream back yields a full set of nine keys.
    /// </summary>
    public void GetBinaryData(BinaryWriter writer)
    {
      Serialization.WriteThrift(writer, opponentGame);

      writer.Write(Upgrades.ToFixedFloat(time60));
      writer.Write(Upgrades.ToFixedFloat(time100));
      writer.Write(Upgrades.ToFixedFloat(topSpeed));

      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_1)));
      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_1_2)));
      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_1_4)));
      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_1_8)));
      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_60FT)));
      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_85FT)));
      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_165FT)));
      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_330FT)));
      writer.Write(Upgrades.ToFixedFloat(GetTime(Network.Thrift.Model.Distance.DISTANCE_1000FT)));
    }

    /// <summary>
    /// Unlike GetBinaryData, this copies only the entries that exist. Missing distances stay absent
    /// in the Thrift map instead of being written as -1.
    /// </summary>
    public Client.Thrift.Model.TuningTestRaceData GetThriftData()
    {
      Client.Thrift.Model.TuningTestRaceData tuningTestRaceData = new Client.Thrift.Model.TuningTestRaceData();
      tuningTestRaceData.OpponentGame = opponentGame;

      tuningTestRaceData.Time60 = Upgrades.ToFixedFloat(time60);
      tuningTestRaceData.Time100 = Upgrades.ToFixedFloat(time100);
      tuningTestRaceData.TopSpeed = Upgrades.ToFixedFloat(topSpeed);

      tuningTestRaceData.Times = new Dictionary<Network.Thrift.Model.Distance, int>();
      foreach (KeyValuePair<Network.Thrift.Model.Distance, float> pair in times)
      {
        tuningTestRaceData.Times.Add(pair.Key, Upgrades.ToFixedFloat(pair.Value));
      }      

      return tuningTestRaceData;
    }
  }
}
