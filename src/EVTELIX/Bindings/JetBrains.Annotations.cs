/*
 * Base class for components that bind to data. CanBind reports whether a component may bind now.
 * UpdateSubBindings finds the nested N2OBinding components under given GameObjects, or under this
 * one when none are given, and calls UpdateBinding on each. Subclasses supply Bind and Unbind.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace EVTELIX.Bindings
{
    public abstract class N2OBinding : QuickGettersMonoBehaviour
    {
        public bool Binded { get; protected set; }

        protected bool CanBind()
        {
            // A component that is already bound returns false. Otherwise it needs to be enabled,
            // and its GameObject must be active both locally and through all of its parents.
            var canBind = !Binded && enabled && gameObject.activeSelf && gameObject.activeInHierarchy;
            // With no ScreenController the screen check is skipped; otherwise the screen must also
            // have finished initializing.
            return ScreenController == null ? canBind : canBind && ScreenController.Initialized;
        }

        public void UpdateBinding()
        {
            Unbind();
        }

        protected void UpdateSubBindings(IEnumerable<GameObject> objects = null)
        {
            if (objects == null)
            {
                UpdateBindingsIn(gameObject, true);
            }
            else
            {
                foreach (var go in objects)
                {
                    UpdateBindingsIn(go);
                }
            }
        }

        void UpdateBindingsIn(GameObject go, bool exclude = false)
        {
            // If a caller passes this binding's own GameObject in objects, it gets the same
            // exclusion as the null case, whatever exclude was.
            if (go.Equals(gameObject))
            {
                exclude = true;
            }

            var bindings = new List<N2OBinding>();
            go.GetFirstChildrenByType(ref bindings, exclude);

            foreach (var binding in bindings)
            {
                binding.UpdateBinding();
            }
        }

        protected abstract void Bind();
        protected abstract void Unbind();
    }
}
