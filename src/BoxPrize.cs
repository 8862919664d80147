/*
 * Bundles a Thrift prize object with an inventory item and a pending flag; Index and
 * ShowFakeRoulette keep their defaults of 0 and false.
 */
using System;
using Thrift.Protocol;
using EVTELIX.Network.Thrift.Model;

public class BoxPrize
{
  public TBase PrizeItem;
  public InventoryItem InventoryItem;
  public bool IsPending;
  public int Index;
  public bool ShowFakeRoulette;

  public BoxPrize(TBase prize = null, InventoryItem item = null, bool pending = false)
  {
    PrizeItem = prize;
    InventoryItem = item;
    IsPending = pending;
  }
}
