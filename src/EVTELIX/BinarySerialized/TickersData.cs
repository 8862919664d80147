/*
 * Tracks which tickers have been shown, one per Ticker.Key, and saves that set in binary or Thrift
 * form. MarkTickerAsShown, IsTickerShown and RemoveShownTickers all work on the same dictionary.
 * GetBinaryData writes -1 and then the ticker collection, and Read(BinaryReader) accepts either
 * that layout or one that starts with a non-negative count of strings.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;

using N2O.Util;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX.BinarySerialized
{
	using Ticker = EVTELIX.Network.Thrift.Model.Ticker;

	public class TickersData : IBinarySerializable
	{
		private readonly Dictionary<string, Ticker> shownTickers = new Dictionary<string, Ticker>();

		public TickersData ()
		{

		}

		public List<Ticker> ShownTickers
		{
			get
			{
				return shownTickers.Values.ToList();
			}
		}

		public bool IsTickerShown( Ticker ticker )
		{
			return shownTickers.ContainsKey( ticker.Key );
		}

		/// <summary>
		/// Returns true if the key is already stored, and keeps the earlier ticker; otherwise it
		/// adds the ticker and returns false.
		/// </summary>
		public bool MarkTickerAsShown( Ticker ticker )
		{
			if( shownTickers.ContainsKey( ticker.Key ) )
				return true;

			shownTickers[ ticker.Key ] = ticker;
			return false;
		}

		public void RemoveShownTickers( IEnumerable< Ticker > tickers )
		{
			foreach ( var ticker in tickers )
				shownTickers.Remove( ticker.Key );
		}

		#region IBinarySerializable implementation

		public void GetBinaryData (BinaryWriter writer)
		{
			// Read sees this negative count and reads a Thrift list instead of counted strings.
			writer.Write(-1);
			Serialization.WriteThriftCollection( writer, shownTickers.Values );
		}

		public void Read (BinaryReader reader)
		{
			int size = reader.ReadInt32();

			for ( int i = 0; i < size; ++i ) // read old dictionary
				reader.ReadString();

			// With a count of 2, Read skips two strings and leaves the dictionary unchanged.
			if ( size < 0 ) // read new list
			{
				var tickers = Serialization.ReadThriftList<Ticker>( reader );
				shownTickers.Clear();

				foreach ( var ticker in tickers )
					shownTickers[ ticker.Key ] = ticker;
			}
		}

		public void Read ( List<Ticker> tickers )
		{
			shownTickers.Clear();
			
			foreach ( var ticker in tickers )
				shownTickers[ ticker.Key ] = ticker;
		}

		public List<Ticker> GetThriftData ()
		{
			return ShownTickers;
		}
		
		#endregion
	}
}
