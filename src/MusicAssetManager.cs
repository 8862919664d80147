/*
 * Loads a music clip from Resources under "Music/" and passes it to a callback, run as a coroutine
 * on the injected dispatcher.
 */
using System;
using System.Collections;
using UnityEngine;

public class MusicAssetManager : InjectTarget
{
    public static string bundlePrefix = "Music_";

    [Inject]
    private EVTELIX.Settings settings;

    [Inject]
    private ApplicationEventDispatcher applicationEventDispatcher;

    public void GetMusicFile(string name, Action<AudioClip> callback)
    {
        applicationEventDispatcher.StartCoroutine(LoadMusicFile(name, callback));
    }

    protected IEnumerator LoadMusicFile(string name, Action<AudioClip> callback)
    {
        var clip = Resources.Load("Music/" + name) as AudioClip;

        if (clip == null)
        {
            Debug.LogError("Can't find audio clip for '" + name + "'");
        }

        // The callback still runs with null after the error is logged, and it runs before the
        // first yield because the load is synchronous.
        callback(clip);
        yield return null;
    }
}
