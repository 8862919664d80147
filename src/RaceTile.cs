/*
 * Draws one race tile in a stage map. It sets the background, the opponent's car thumbnail and
 * name, a coloured difficulty label, the prize icons and an optional boss portrait, and it plays
 * an animation when the race is completed or accomplished. The three prize setters share one
 * separator object. They only ever switch objects on, so a reused tile keeps any prize visuals
 * shown by earlier calls. SetBossOpponent is the only setter that hides its object again.
 */
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
public class RaceTile : StageTile
{
	[Inject]
	private SpriteManager spriteManager;
	
	[Inject]
	protected CarAssetManager carAssetManager;

	[SerializeField]
	protected RawImage carImage;

	[SerializeField]
	protected Text opponentName;
	
	[SerializeField]
	protected Text difficultyLevel;

	[SerializeField]
	protected Image consumable;
	
	[SerializeField]
	protected Image wildcard;
	
	[SerializeField]
	protected Image blueprint;
	
	[SerializeField]
	protected GameObject prizeAwardsSeparator;
	
	[SerializeField]
	protected GameObject bossOpponent;
	
	[SerializeField]
	protected RawImage bossImage;

	/// <summary>
	/// Background assets are numbered from one, so index 0 loads "StoryTiles/StoryRaceBG-1" and
	/// index 2 loads "StoryRaceBG-3".
	/// </summary>
	public override void SetBackground(int index)
	{
		this.backgroundImage.texture = this.uiAssetManager.LoadTexture2D("StoryTiles/StoryRaceBG-" + (index + 1));
	}
	
	public void SetOpponentCar(Car car)
	{
		this.carImage.texture = this.carAssetManager.GetLargeCarThumbnail(car);
	}
	
	public void SetOpponentName(string name)
	{
		this.opponentName.text = name;
	}
	
	/// <summary>
	/// HARD and IMPOSSIBLE both show red and differ only in their label. NORMAL and any other value
	/// fall to the default branch and show yellow "labelNormal".
	/// </summary>
	public void SetDifficulty(OpponentComplexity complexity)
	{
		switch(complexity)
		{
		case OpponentComplexity.EASY:
			this.difficultyLevel.text = "labelEasy".Localize();
			this.difficultyLevel.color = Color.green;
			break;
		case OpponentComplexity.HARD:
			this.difficultyLevel.text = "labelHard".Localize();
			this.difficultyLevel.color = Color.red;
			break;
		case OpponentComplexity.IMPOSSIBLE:
			this.difficultyLevel.text = "labelImpossible".Localize();
			this.difficultyLevel.color = Color.red;
			break;
		default:
			this.difficultyLevel.text = "labelNormal".Localize();
			this.difficultyLevel.color = Color.yellow;
			break;
		}
	}
	
	/// <summary>
	/// A null or empty list returns before anything is activated, so the tile's prize visuals stay
	/// as they were.
	/// </summary>
	public void SetConsumable(List<PrizeConsumable> consumables)
	{
		if (consumables == null || consumables.Count <= 0)
			return;
		
		this.prizeAwardsSeparator.gameObject.SetActive(true);		
		this.consumable.gameObject.SetActive(true);
		
		// Only the first entry decides the icon. With three consumables in the list, the icon
		// shows the type of the first one and the other two are ignored.
		var consumableType = consumables[0].Consumable;
		this.consumable.sprite = this.spriteManager.GetConsumableIcon(consumableType);
	}
	
	/// <summary>
	/// Unlike the consumable setter, this assigns no sprite. It only reveals the prepared wildcard
	/// image and the shared separator.
	/// </summary>
	public void SetWildcard(List<WildCard> wildCards)
	{
		if (wildCards == null || wildCards.Count <= 0)
			return;
		
		this.prizeAwardsSeparator.gameObject.SetActive(true);
		this.wildcard.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Like SetWildcard, this only activates the blueprint image and the separator, whatever the
	/// list holds.
	/// </summary>
	public void SetBlueprint(List<UpgradeBlueprint> blueprints)
	{
		if (blueprints == null || blueprints.Count <= 0)
			return;
		
		this.prizeAwardsSeparator.gameObject.SetActive(true);
		this.blueprint.gameObject.SetActive(true);
	}
	
	public void SetBossOpponent(bool isBoss, int stage)
	{
		// The visibility is set before the early return, so calling with false hides a portrait
		// left by an earlier call and loads no texture.
		this.bossOpponent.gameObject.SetActive(isBoss);
		
		if (!isBoss)
			return;

		// Stages 0 to 8 each pick a fixed character asset. Any other stage, such as 9 or -1, keeps
		// this default, which is the same asset as stage 3.
		string characterName = "clan-leader";
		if (stage == 0)
		{
			characterName = "axel_fleetwood";
		}
		else if (stage == 1)
		{
			characterName = "brett_parcel";
		}
		else if (stage == 2)
		{
			characterName = "character13";
		}
		else if (stage == 3)
		{
			characterName = "clan-leader";
		}
		else if (stage == 4)
		{
			characterName = "character1";
		}
		else if (stage == 5)
		{
			characterName = "yuri_levandovsky";
		}
		else if (stage == 6)
		{
			characterName = "big_bertha";
		}
		else if (stage == 7)
		{
			characterName = "mister-x";
		}
		else if (stage == 8)
		{
			characterName = "warent-trump";
		}
		
		this.bossImage.texture = this.uiAssetManager.LoadTexture2D("Characters/" + characterName);
	}
	
	/// <summary>
	/// Assigns the "Disabled" animation name, then starts it.
	/// </summary>
	public override void SetCompleted()
	{
		this.AnimName = "Disabled";
		this.StartAnimation();
	}
	
	/// <summary>
	/// Assigns the "RaceComplete" animation name, then starts it.
	/// </summary>
	public override void SetAccomplished()
	{
		this.AnimName = "RaceComplete";
		this.StartAnimation();
	}
}
