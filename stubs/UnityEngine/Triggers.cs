// Stand-in for the Unity engine: trigger messages. After each physics step, a trigger collider whose
// bounds begin or stop overlapping another collider's (one of the two on a body) sends
// OnTriggerEnter / OnTriggerExit with the other collider to the scripts on both objects.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static partial class Engine
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static void Triggers()
        {
            var colliders = GameObject.all.ToArray().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.ToArray()).OfType<Collider>().Where(c => c.enabled).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var trigger in colliders.Where(c => c.isTrigger))
                foreach (var other in colliders)
                    if (other != trigger && other.gameObject != trigger.gameObject
                        && (trigger.attachedRigidbody != null || other.attachedRigidbody != null)
                        && !now.Contains((other, trigger)) && trigger.bounds.Intersects(other.bounds))
                        now.Add((trigger, other));
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToArray())
                Send(pair, "OnTriggerEnter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToArray())
                Send(pair, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Send((Collider trigger, Collider other) pair, string message)
        {
            foreach (var m in pair.trigger.GetComponents<MonoBehaviour>()) if (m.enabled && !m.destroyed) Call(m, message, pair.other);
            foreach (var m in pair.other.GetComponents<MonoBehaviour>()) if (m.enabled && !m.destroyed) Call(m, message, pair.trigger);
        }
    }
}
