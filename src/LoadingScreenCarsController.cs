/*
 * Loading screen that, after a short delay, fills either a car fact panel or a character tip and
 * then shows itself. The choice between the two is random and weighted by the sizes of the two
 * serialized lists. Picks within each list avoid repeating the previous pick, using static indices
 * shared by every instance. The base OnHide reset of the clear flags is replaced: OnClose frees
 * memory and keeps the flags on only while a map or result view exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class LoadingScreenCarsController : LoadingScreenBaseController
{
	[Inject]
	private MemoryCleaner memoryCleaner;
	
	[Inject]
	private UIAssetManager assetManager;
	
	[Inject]
	private EnvironmentManager envManager;
	
	[Inject]
	private CarAssetManager carAssetManager;
	
	[SerializeField]
	private GameObject carInfoGO;
	
	[SerializeField]
	private GameObject characterTipGO;
	
	[SerializeField]
	private List<CarsInfo> carsInfo;
	
	[SerializeField]
	private List<CharacterInfo> charactersInfo;
	
	[SerializeField]
	private UILabel carInfo;
	
	[SerializeField]
	private UITexture carTexture;
	
	[SerializeField]
	private UITexture carBrandTexture;
	
	[SerializeField]
	private GameObject characterGO;
	
	[SerializeField]
	private UITexture icon;
	
	[SerializeField]
	private UILabel tipText;

	/// <summary>
	/// Static, so the last pick outlives the screen instance; -1 matches no index, so the first
	/// pick is always accepted.
	/// </summary>
	private static int lastSelectedCar = -1;
	private static int lastSelectedCharacter = -1;

	protected override void OnStart()
	{
		base.OnStart();
		
		// The screen is not shown here; StartInternal calls ShowScreen once the content is filled.
		BlockAutoShow = true;
		StartCoroutine(StartInternal());
	}
	
	private IEnumerator StartInternal()
	{
		yield return new WaitForSeconds(0.25f);
		
		// The upper bound is exclusive, so carsInfo.Count of the possible values pick a car.
		// For example, with 3 cars and 2 characters, values 0 to 2 pick a car and 3 or 4 pick a
		// tip.
		if (UnityEngine.Random.Range(0, carsInfo.Count + charactersInfo.Count) < carsInfo.Count)
			ActivateRandomCarInfo();
		else
			ActivateRandomCharacterTip();
		
		yield return new WaitForSeconds(0.25f);
		
		ShowScreen();
	}

	/// <summary>
	/// Left empty so the base class does not turn the clear flags off on hide; OnClose sets them
	/// instead.
	/// </summary>
	protected override void OnHide()
	{
	}
	
	protected override void OnClose()
	{
		memoryCleaner.CleanMemory();
		uiManager.SetUICameraClearFlags(uiManager.IsViewExists<VMMapPanel>() || uiManager.IsViewExists<VMResultScreen>());
	}

	private void ActivateRandomCharacterTip()
	{
		characterTipGO.SetActive(true);
		int selectedText = UnityEngine.Random.Range(0, charactersInfo.Count);
		while (charactersInfo.Count > 1 && selectedText == lastSelectedCharacter) selectedText = UnityEngine.Random.Range(0, charactersInfo.Count);
		CharacterInfo tipInfo = charactersInfo[selectedText];
		lastSelectedCharacter = selectedText;
		
		tipText.text = tipInfo.Text.Localize();
		
		GameObject go = assetManager.GetCharacterPrefab(tipInfo.Character);
		// With no prefab for the character, only the tip text and icon are filled.
		if (go != null)
		{
			UITexture tex = go.Instantiate(characterGO.transform).GetComponent<UITexture>();
			tex.pivot = UIWidget.Pivot.Center;
			tex.transform.localPosition = Vector3.zero;
			tex.SetAnchors(characterGO);
		}
		
		// The icon name is loaded from the GameEvents resource folder.
		icon.mainTexture = Resources.Load<Texture2D>("GameEvents/" + tipInfo.Icon);
	}
	
	private void ActivateRandomCarInfo()
	{
		carInfoGO.SetActive(true);
		int selectedInfo = UnityEngine.Random.Range(0, carsInfo.Count);
		while (carsInfo.Count > 1 && selectedInfo == lastSelectedCar) selectedInfo = UnityEngine.Random.Range(0, carsInfo.Count);
		CarsInfo info = carsInfo[selectedInfo];
		lastSelectedCar = selectedInfo;
		
		carInfo.text = info.GetCarInfoText();
		carTexture.mainTexture = assetManager.GetCarPicture(info.CarName);
		carBrandTexture.mainTexture = carAssetManager.GetBrandLogo(info.BrandName);
	}
	
	[Serializable]
	private class CarsInfo
	{
		public string CarName = "mx5";
		public string BrandName = "Mazda";
		
		/// <summary>
		/// Cache filled on the first call and reused afterwards; an empty result is rebuilt on
		/// every call.
		/// </summary>
		private readonly List<string> infos = new List<string>();
		
		public string GetCarInfoText()
		{
			if (this.infos.Count == 0)
			{
				string suffix = string.Empty;
				string key =  CarName + suffix;
				// Collects localized texts for keys CarName, CarName-2, CarName-3 and so on. For
				// "mx5", the keys are "mx5", then "mx5-2" because the count is 1, then "mx5-3".
				// The loop stops at the first missing key, so any key after a gap is never read.
				while (key.IsLocalizationKeyExists())
				{
					infos.Add(key.Localize());
					suffix = "-" + (infos.Count + 1);
					key = CarName + suffix;
				}
			}

			if (this.infos.Count > 0)
			{
				// Each call may return a different text from the cached set.
				return infos[UnityEngine.Random.Range(0, infos.Count)];
			}
			
			return string.Empty;
		}
	}
	
	[Serializable]
	private class CharacterInfo
	{
		public string Character = "character16";
		
		public string Icon = "NN-Coinpack-3";
		
		public string Text = "hint2_agent";
	}
}
