// Stand-in for the NGUI plug-in: NGUITools, NGUI's helpers for objects, activation and depth.
using UnityEngine;

public static class NGUITools
{
    public static float soundVolume = 1f;
    static AudioListener mListener;

    public static AudioSource PlaySound(AudioClip clip) { return PlaySound(clip, 1f, 1f); }
    public static AudioSource PlaySound(AudioClip clip, float volume) { return PlaySound(clip, volume, 1f); }

    /// <summary>Plays the clip once on the audio listener's object (one is made when there is none); null without a clip or volume.</summary>
    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        volume *= soundVolume;
        if (clip == null || volume <= 0.01f) return null;
        if (mListener == null) mListener = Object.FindObjectOfType<AudioListener>();
        if (mListener == null) mListener = new GameObject("Audio Listener").AddComponent<AudioListener>();
        AudioSource source = mListener.GetComponent<AudioSource>();
        if (source == null) source = mListener.gameObject.AddComponent<AudioSource>();
        source.pitch = pitch;
        source.PlayOneShot(clip, volume);
        return source;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        return trans != null ? FindInParents<T>(trans.gameObject) : null;
    }

    public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }

    /// <summary>Activates or deactivates the object; when activating, its rects find their anchors and parents again.</summary>
    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go == null) return;
        if (state)
        {
            go.SetActive(true);
            foreach (var rect in go.GetComponentsInChildren<UIRect>(true)) rect.ResetAnchors();
        }
        else go.SetActive(false);
    }

    public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }
    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

    /// <summary>Raises the depth of every widget and panel under the object by the adjustment; returns 1 for panels, 2 for widgets, 0 for neither.</summary>
    public static int AdjustDepth(GameObject go, int adjustment)
    {
        if (go == null) return 0;
        UIPanel panel = go.GetComponent<UIPanel>();
        if (panel != null)
        {
            foreach (var p in go.GetComponentsInChildren<UIPanel>(true)) p.depth = p.depth + adjustment;
            return 1;
        }
        panel = FindInParents<UIPanel>(go);
        if (panel == null) return 0;
        foreach (var w in go.GetComponentsInChildren<UIWidget>(true)) w.depth = w.depth + adjustment;
        return 2;
    }

    public static GameObject AddChild(GameObject parent)
    {
        var go = new GameObject();
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.layer = parent.layer;
        }
        return go;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }
}
