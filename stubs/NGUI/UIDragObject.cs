// Stand-in for the NGUI plug-in: UIDragObject, which moves its target by the player's drags.
using UnityEngine;

public class UIDragObject : MonoBehaviour
{
    public Transform target;
    public Vector3 scale = new Vector3(1f, 1f, 0f);

    bool mPressed;

    void OnPress(bool pressed) { mPressed = pressed && enabled && target != null; }

    void OnDrag(Vector2 delta)
    {
        if (!mPressed || target == null) return;
        target.localPosition += Vector3.Scale(new Vector3(delta.x, delta.y, 0f), scale);
    }
}
