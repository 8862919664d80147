using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace NDataExtensions.StaticBinding
{
    public static partial class StaticCommandBinding
    {
        /// <summary>
        /// Runs the method of that name on the nearest screen controller above the object, the one
        /// whose parameters are the arguments' types (none without arguments); false when there is
        /// none.
        /// </summary>
        public static bool FindAndExecuteScreenControllerCommand(GameObject gameObject, string path, object[] args = null)
        {
            ScreenControllerAbstract screen = gameObject.GetComponentInParent<ScreenControllerAbstract>();
            object[] arguments = args ?? new object[0];
            MethodInfo command = screen != null ? screen.FindCommand(path, arguments.Select(a => a.GetType()).ToArray()) : null;
            if (command == null)
            {
                Debug.LogWarning("StaticCommandBinding: no screen command [" + path + "] above " + gameObject.name);
                return false;
            }
            command.Invoke(screen, arguments);
            return true;
        }
    }
}
