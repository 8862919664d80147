/*
 * Shows a loading panel with a brand logo and model name, and cross-fades it against a separate
 * control panel. A second AutoAlphaCanvas is added at runtime to the control panel and copies the
 * loading canvas's settings, so both fade together toward opposite alpha targets. Awake or Init
 * must create it before any fade method runs, since every fade method touches panelAnim.
 */
using System;
using Car = EVTELIX.Cars.Car;
using UnityEngine;
using UnityEngine.UI;

public class CarIconLoading : MonoBehaviour
{
    [Inject] private CarAssetManager carAssets;
    
    [SerializeField] RawImage brandImage;
    [SerializeField] Text modelName;
    [SerializeField] AutoAlphaCanvas anim;
    [Header("panel which should be shown when the loading is off")]
    [SerializeField] CanvasGroup controlPanel;
    AutoAlphaCanvas panelAnim;
    [SerializeField] float inTime  = 0.2f;
    [SerializeField] float outTime = 0.5f;

    void Awake ()
    {
        InitPanelAnim();
        modelName.text = "loading".Localize();
    }

    /// <summary>
    /// Injects only while the injected field is still null; with no car given, the localized
    /// loading text set in Awake stays in place.
    /// </summary>
    public void Init (Car car = null)
    {
        if (carAssets == null)
        {
            DependencyInjector.Inject(this);
        }
        InitPanelAnim();
        if (car != null)
        {
            brandImage.texture = carAssets.GetBrandLogo(car.BrandName);
            modelName.text = car.ModelName;
        }
    }

    void InitPanelAnim ()
    {
        // This guard lets both Awake and Init call the method without adding a second component.
        if (panelAnim != null)
            return;

        panelAnim = controlPanel.gameObject.AddComponent<AutoAlphaCanvas>();
        panelAnim.CopyProps(anim);
        panelAnim.Stop();
    }

    public void FadeInNow ()
    {
        anim.target.alpha      = 1;
        panelAnim.target.alpha = 0;
    }

    public void FadeOutNow ()
    {
        anim.target.alpha      = 0;
        panelAnim.target.alpha = 1;
    }

    public void FadeIn (Action callback = null)
    {
        anim.AnimTime      = inTime;
        panelAnim.AnimTime = inTime;
        panelAnim.Play(1, 0);
        anim.Play(0, 1, callback);
    }

    public void FadeOut (Action callback = null)
    {
        anim.AnimTime      = outTime;
        panelAnim.AnimTime = outTime;
        panelAnim.Play(0, 1);
        anim.Play(1, 0, callback);
    }
}
