using System;
using UnityEngine;

namespace NDataExtensions.StaticBinding
{
    public static partial class StaticCommandBinding
    {
        /// <summary>
        /// Runs the context method at the path above the object; false when there is none, reported
        /// only when asked (silent false): both callers go on to the screen controller's command.
        /// </summary>
        public static bool FindAndExecuteCommand(GameObject gameObject, EZData.IBinding binding, string path, bool silent = true)
        {
            Delegate command = null;
            StaticBindingAbstract.FindContext(gameObject, path, context => (command = context.FindCommand(path, binding)) != null);
            if (command == null)
            {
                if (!silent) Debug.LogWarning("StaticCommandBinding: no command [" + path + "] above " + gameObject.name);
                return false;
            }
            command.DynamicInvoke();
            return true;
        }
    }
}
