/*
 * Creates a VMNoBlueprintsAleftContext at context initialisation, registers it with RootContext
 * and closes the view on back. Nothing here fills the context.
 */
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using Hashtable = ExitGames.Client.Exit_Games.GProtocol.Hashtable;

public class VMNoBlueprintsAlert : ViewModelAbstract
    {
        private VMNoBlueprintsAleftContext context;

        protected override void OnContextInitEvent()
        {
            context = new VMNoBlueprintsAleftContext();

            
            RootContext.SetContext(context);
            
        }

        protected override void OnBackEvent()
        {
            View.Close();
        }
    }
