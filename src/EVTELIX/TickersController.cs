/*
 * Tracks which tickers have been shown, keyed by ticker key, so a later ticker with the same key
 * replaces the earlier one. Read replaces the whole set from saved data, and GetThriftData returns
 * a fresh list for saving.
 */
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Client.Thrift.Model;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
  using Ticker = EVTELIX.Network.Thrift.Model.Ticker;

  public class TickersController
  {
    private readonly Dictionary<string, Ticker> shownTickers = new Dictionary<string, Ticker>();

    public List<Ticker> ShownTickers => shownTickers.Values.ToList();

    public bool IsTickerShown(Ticker ticker)
    {
      return shownTickers.ContainsKey(ticker.Key);
    }

    /// <summary>
    /// Returns true if the key was already present, leaving the stored ticker unchanged. Returns
    /// false after adding a new one.
    /// </summary>
    public bool MarkTickerAsShown(Ticker ticker)
    {
      if (IsTickerShown(ticker))
      {
        return true;
      }

      shownTickers[ticker.Key] = ticker;
      return false;
    }

    public void RemoveShownTickers(IEnumerable<Ticker> tickers)
    {
      foreach (Ticker ticker in tickers)
      {
        shownTickers.Remove(ticker.Key);
      }
    }

    public void Read(List<Ticker> tickers)
    {
      // Clearing first makes Read a full replace rather than a merge.
      shownTickers.Clear();
      foreach (Ticker ticker in tickers)
      {
        shownTickers[ticker.Key] = ticker;
      }
    }

    public List<Ticker> GetThriftData()
    {
      return ShownTickers;
    }
  }
}
