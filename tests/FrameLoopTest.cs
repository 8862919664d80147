using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>The engine stand-in runs a first-commit script: its references wired, its life cycle on the frame loop.</summary>
public class FrameLoopTest
{
    [Test]
    public void DriftHudScoreShowsAScoreAndHidesItFourSecondsLater()
    {
        SceneManager.LoadScene("Empty");
        var hud = new GameObject("Hud").AddComponent<DriftHudScore>();
        Text total = hud.transform.Find("totalScoreText/totalScoreText").GetComponent<Text>();
        Text score = hud.transform.Find("scoreText/scoreText").GetComponent<Text>();

        Engine.Frame(0.1f);
        Assert.AreEqual("0", total.text);
        Assert.IsFalse(score.gameObject.activeSelf);

        hud.SetScore(1234.7);
        Assert.AreEqual("1230", score.text);
        Engine.Run(3.5f);
        Assert.IsTrue(score.gameObject.activeSelf);
        Engine.Run(1f);
        Assert.IsFalse(score.gameObject.activeSelf);
    }

    /// <summary>A copy is built anew: it holds what its prefab saves (the screen's layer), and its events are its own.</summary>
    [Test]
    public void ACopyOfALoadingScreenHasThePrefabsLayerAndEventsOfItsOwn()
    {
        Prefabs.Register();
        var prefab = Resources.Load<LoadingScreenBaseController>("Loading-Cars");
        var copy = Object.Instantiate(prefab);
        Assert.AreEqual(UIManager.RootLayer.LoadingScreens, copy.Layer);
        Assert.AreNotSame(prefab.Events.OnShown, copy.Events.OnShown);
    }
}
