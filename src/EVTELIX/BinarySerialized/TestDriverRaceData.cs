/*
 * Holds a top speed and a best time for each of four distances, indexed by Distance, and reads and
 * writes them as raw floats.
 */
using System.IO;
using N2O.Util;
using EVTELIX.Network.Thrift.Model;
using EVTELIX.Client.Thrift.Model;

namespace EVTELIX.BinarySerialized
{
	public class TestDriverRaceData : IBinarySerializable
	{
		public struct Entry
		{
			public float topSpeed;
			public float bestTime;

			public bool IsValid()
			{
				return TestDriverRaceData.IsValid(topSpeed) && TestDriverRaceData.IsValid(bestTime);
			}
		};

		public readonly Entry[] entries = new Entry[4];

		public TestDriverRaceData()
		{
			for (int i=0;i<entries.Length;++i)
			{
				entries [i].topSpeed = INVALID_SPEED;
				entries [i].bestTime = INVALID_TIME;
			}
		}

		const float INVALID_SPEED = 0f;
		const float INVALID_TIME = 0f;

		/// <summary>
		/// Only values above zero count, so the 0 defaults, negative values and NaN are all
		/// invalid.
		/// </summary>
		static bool IsValid(float v)
		{
			return v > 0;
		}

		public void Read(BinaryReader reader)
		{
			for(int i=0;i<entries.Length;++i)
				entries[i] = ReadEntry(reader);
		}

		/// <summary>
		/// Reads topSpeed then bestTime. Four entries make 32 bytes, in the order GetBinaryData
		/// writes them.
		/// </summary>
		static Entry ReadEntry(BinaryReader reader)
		{
			Entry r;
			r.topSpeed = reader.ReadSingle ();
			r.bestTime = reader.ReadSingle ();
			return r;
		}

		static void WriteEntry(BinaryWriter w, Entry r)
		{
			w.Write (r.topSpeed);
			w.Write (r.bestTime);
		}

		#region IBinarySerializable implementation
		public void GetBinaryData (BinaryWriter writer)
		{           
			foreach (var entry in entries)
			{
				WriteEntry (writer, entry);
			}
		}
		#endregion

		public Entry this[Distance distance]
		{
			// The enum's integer value is the index, so it must be 0 to 3.
			get { return entries [(int)distance]; }
			set { entries [(int)distance] = value; }
		}
	}
}
