using System.Collections;
using EVTELIX.Network.Thrift.Model;
using E2.Player;
using E2.DataLoader;
using Valdavio;
using Hashtable = ExitGames.Client.Exit_Games.GProtocol.Hashtable;
using Engine.Utility;
using Me2Core;
using GameLogic.Shop.Core;

/// <summary>
/// Alert for missing blueprints. It has no callbacks, so back only closes it.
/// </summary>
public class VMNoBlueprintsAlert : ViewModelAbstract
    {
        private VMNoBlueprintsAleftContext context;

        protected override void OnContextInitEvent()
        {
            // A fresh context is made each time the context is initialised and set as the root.
            context = new VMNoBlueprintsAleftContext();

            
            RootContext.SetContext(context);
            
        }

        protected override void OnBackEvent()
        {
            View.Close();
        }
    }
