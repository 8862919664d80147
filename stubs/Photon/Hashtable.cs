// Stands in for Photon's Hashtable (ExitGames.Client.Photon.Hashtable, under its renamed namespace).
using System.Collections.Generic;

namespace ExitGames.Client.Exit_Games.GProtocol
{
    /// <summary>Photon's key-value table: a dictionary of objects.</summary>
    public class Hashtable : Dictionary<object, object>
    {
    }
}
