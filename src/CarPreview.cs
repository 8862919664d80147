/*
 * Drives the garage car preview, where the player can start the current car's engine, hold an
 * accelerate button and share a screenshot. Init injects dependencies, resets the view with
 * ClearState, caches the garage environment and its current car, sets up the buttons and the
 * tuning atelier badge, and then sets inited. Once inited is set, FixedUpdate ticks the CarX
 * simulator each physics step. After the engine start, Update copies the accelerate input to the
 * car and, one second after the start sound ends, enables the accelerate button. OnDisable resets
 * everything through ClearState.
 */
using System;
using System.Collections;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using UnityEngine;
using UnityEngine.UI;
using EVTELIX.Network.Thrift.Model;
using Object = UnityEngine.Object;

public class CarPreview : MonoBehaviour
{
  /// <summary>
  /// The injected fields are filled by DependencyInjector.Inject in Init and are null before Init
  /// runs.
  /// </summary>
  [InjectAttribute]
  private Analytics analytics;
  [InjectAttribute]
  private EnvironmentManager environmentManager;
  [InjectAttribute]
  private CarAssetManager carAssetManager;
  [InjectAttribute]
  private EVTELIX.Settings settings;
  [InjectAttribute]
  private SystemTools systemTools;
  [InjectAttribute]
  private UIManager uiManager;
  [SerializeField]
  private Button facebookBtn;
  [SerializeField]
  private Button buttonAccel;
  [SerializeField]
  private Button buttonStart;
  [SerializeField]
  private Planimator soundTestPlanimator;
  [SerializeField]
  private GameObject screenshotRootPrefab;
  [SerializeField]
  private GameObject tuningAtelierGO;
  [SerializeField]
  private Text tuningAtelierMsg;
  [SerializeField]
  private RawImage tuningAtelierLogo;
  private CarGarage car;
  private Car stockCar;
  private EVTELIX.PlayerCars.PlayerCar playerCar;
  private Price testDrivePrice;
  private ScreenshotRoot screenshotRoot;
  private MusicController musicController;
  private CarCustomizationData customizationData;
  private AbstractGarageEnvironment garageEnvironment;
  /// <summary>
  /// Seconds counted once the start sound has stopped; at 1.0 the engine counts as started.
  /// </summary>
  private float startPause;
  /// <summary>
  /// Either 0 or 1, set by the accelerate button handlers and copied to the car in Update.
  /// </summary>
  private int accel;
  private int selectedButtonIndex;
  private bool startPlayed;
  private bool testDrivePressed;
  /// <summary>
  /// Gates FixedUpdate and Update; Init sets it and NotReady clears it.
  /// </summary>
  private bool inited;
  private bool engineStarted;

  /// <summary>
  /// True from the moment OnSharePressed creates the screenshot root until DelayUnlock clears it.
  /// </summary>
  public bool ScreenshotInProgress => this.screenshotRoot != null;

  public void Init()
  {
    DependencyInjector.Inject((object) this);
    // ClearState runs while the previously cached car is still held, so that car's engine and
    // physics are stopped before InitVariables swaps in the current car.
    this.ClearState();
    this.InitVariables();
    this.InitView();
    this.inited = true;
  }

  public void NotReady()
  {
    this.inited = false;
  }

  /// <summary>
  /// The music controller and garage environment are looked up once and kept, while the three car
  /// references are refreshed on every call.
  /// </summary>
  private void InitVariables()
  {
    if (this.musicController == null)
      this.musicController = Object.FindObjectOfType<MusicController>();
    if (this.garageEnvironment == null)
      this.garageEnvironment = this.environmentManager.GetAbstractGarageEnvironment();
    this.car = this.garageEnvironment.CurrentCar;
    this.playerCar = this.garageEnvironment.CurrentPlayerCar;
    this.stockCar = this.garageEnvironment.CurrentStockCar;
  }

  private void InitView()
  {
    this.facebookBtn.gameObject.SetActive(this.playerCar != null && this.systemTools.IsFacebookSharingEnabled());
    // A blown engine on the profile's current car hides the start button, as does being in the
    // Customization scene.
    bool flag = this.settings.Profile != null && this.settings.Profile.PlayerCars.CurrentCar != null && this.settings.Profile.PlayerCars.CurrentCar.EngineBlown;
    this.buttonStart.gameObject.SetActive(!flag && !SceneExtensions.CurrentSceneIs(SceneName.Customization));
    this.garageEnvironment.EnableFreeCamera(true);
    // The tuning atelier widgets are optional; without them the badge setup is skipped.
    if (this.tuningAtelierGO == null)
      return;
    // Takes the atelier from the owned car's stock model, or from the stock car when no player car
    // is selected.
    TuningAtelier? nullable = this.playerCar == null ? this.stockCar.TuningAtelier : this.playerCar.StockCar.TuningAtelier;
    this.tuningAtelierGO.SetActive(nullable.HasValue);
    if (!nullable.HasValue)
      return;
    if (this.tuningAtelierMsg != null)
      this.tuningAtelierMsg.text = ("labelDesignedBy" + (object) nullable.Value).Localize();
    this.tuningAtelierLogo.texture = (Texture) this.carAssetManager.GetTuningAtelierLogo(nullable.Value);
  }

  private void OnEnable()
  {
    // OnEnable can run before Init, while garageEnvironment is still null.
    if (this.garageEnvironment == null)
      return;
    this.garageEnvironment.EnableFreeCamera(true);
  }

  private void OnDisable()
  {
    this.ClearState();
  }

  /// <summary>
  /// Returns the preview to its pre-start state, with the accelerate button disabled until
  /// OnEngineStarted enables it again.
  /// </summary>
  private void ClearState()
  {
    this.StopSound();
    if (this.car != null)
      this.car.EnablePhysics(false);
    if (this.garageEnvironment != null)
      this.garageEnvironment.EnableFreeCamera(false);
    this.startPause = 0.0f;
    this.startPlayed = false;
    this.buttonStart.enabled = true;
    this.facebookBtn.enabled = true;
    this.buttonAccel.enabled = false;
    this.buttonStart.gameObject.SetActive(true);
    // Sampling the animation at time 0 rewinds it to its first frame.
    if (this.soundTestPlanimator != null)
      this.soundTestPlanimator.Sample("StartEngineAnimation", 0.0f);
    this.engineStarted = false;
  }

  private void ClearVariable()
  {
    this.inited = false;
    this.car = (CarGarage) null;
    this.playerCar = (EVTELIX.PlayerCars.PlayerCar) null;
    this.stockCar = (Car) null;
  }

  private void FixedUpdate()
  {
    if (!this.inited)
      return;
    CarX.Simulator.Instance.FixedTick();
  }

  private void Update()
  {
    // Nothing happens until the engine start has been triggered by DoStartEngine.
    if (!this.inited || this.car == null || !this.startPlayed)
      return;
    if ((double) Math.Abs(this.car.Accelerate - (float) this.accel) > (double) Mathf.Epsilon)
      this.car.Accelerate = (float) this.accel;
    // startPause grows only after the start sound stops; with a deltaTime of 0.02 this takes about
    // 50 frames to reach 1.0.
    if (this.car.Sound.IsStartSoundPlaying() || this.engineStarted)
      return;
    if ((double) this.startPause < 1.0)
    {
      this.startPause += Time.deltaTime;
    }
    else
    {
      this.OnEngineStarted();
    }
  }

  private void OnEngineStarted()
  {
    this.car.Starter = 0.0f;
    this.facebookBtn.enabled = true;
    this.engineStarted = true;
    this.buttonAccel.enabled = true;
  }

  private void StopSound()
  {
    if (this.car == null)
      return;
    this.car.StopEngine();
    this.car.CarVfx.StopEffects();
    this.car.Sound.PlayGarageSound(false);
    this.musicController.MuteMusic(false);
  }

  public void OnSharePressed()
  {
    // The button is hidden below while a share is running, so this guard blocks a second share
    // until DelayUnlock shows it again.
    if (!this.facebookBtn.IsActive())
      return;
    this.facebookBtn.gameObject.SetActive(false);
    // Input stays locked until DelayUnlock releases it after the screenshot has been handed off
    // for sharing.
    UIManager.InputLock inputLock = this.uiManager.LockInput();
    this.analytics.LogGameClicksInfo("ShareScreenshot");
    this.screenshotRoot = Object.Instantiate<GameObject>(this.screenshotRootPrefab).GetComponent<ScreenshotRoot>();
    this.screenshotRoot.MakeShotBasedOnEnvironment(this.playerCar, (Action<byte[]>) (screenshot =>
    {
      this.screenshotRoot.ShareSreenShot(screenshot);
      this.StartCoroutine((IEnumerator) this.DelayUnlock(inputLock));
    }));
  }

  /// <summary>
  /// Waits 0.5 s after sharing, then unlocks input, clears screenshotRoot so ScreenshotInProgress
  /// becomes false, and shows the share button again.
  /// </summary>
  private IEnumerator DelayUnlock(UIManager.InputLock inputLock)
  {
    yield return (object) new WaitForSeconds(0.5f);
    inputLock.Unlock();
    this.screenshotRoot = (ScreenshotRoot) null;
    this.facebookBtn.gameObject.SetActive(true);
  }

  public void OnStartEnginePressed()
  {
    // The share button is disabled even when the method returns early below.
    this.facebookBtn.enabled = false;
    if (this.car == null || this.startPlayed)
      return;
    this.analytics.LogGameClicksInfo("StartEngine");
    // With sound off, the engine only starts if the player accepts turning sound on; the decline
    // action is null, so declining does nothing.
    if (!Options.IsSoundEnabled)
    {
      this.uiManager.Alert.Confirm("labelEngineSoundOn", "buttonLabelSoundOn", (Action) (() =>
      {
        Options.IsSoundEnabled = true;
        this.DoStartEngine();
      }), "buttonLabelNotNow", null);
    }
    else
      this.DoStartEngine();
  }

  private void DoStartEngine()
  {
    this.car.EnablePhysics(true);
    this.car.StartEngine();
    this.musicController.MuteMusic(true);
    this.car.Sound.PlayGarageSound(true);
    this.startPause = 0.0f;
    // Setting startPlayed lets Update begin feeding the accelerate input and timing the start
    // pause.
    this.startPlayed = true;
    this.buttonStart.enabled = false;
  }

  public void OnAccelPress()
  {
    // Accelerate input is ignored until OnEngineStarted enables the button; sharing is disabled
    // while it is held.
    if (!this.buttonAccel.enabled)
      return;
    this.accel = 1;
    this.facebookBtn.enabled = false;
  }

  public void OnAccelRelease()
  {
    if (!this.buttonAccel.enabled)
      return;
    this.accel = 0;
    this.facebookBtn.enabled = true;
  }
}
