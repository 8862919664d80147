using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A tile of the story map (a race, a car series): its background, its progress bar and the
/// animation of its state, played by the tile's Planimator under the name AnimName.
/// </summary>
public abstract class StageTile : MonoBehaviour
{
	[Inject]
	protected UIAssetManager uiAssetManager;

	[SerializeField]
	protected RawImage backgroundImage;

	[SerializeField]
	protected Image progressBar;

	[SerializeField]
	protected Planimator planimator;

	/// <summary>
	/// The state animation StartAnimation plays.
	/// </summary>
	public string AnimName { get; protected set; }

	protected virtual void Awake()
	{
		DependencyInjector.Inject(this);
	}

	/// <summary>
	/// The tile's background by its place on the map (from 0).
	/// </summary>
	public virtual void SetBackground(int index)
	{
		backgroundImage.texture = uiAssetManager.LoadTexture2D("StoryTiles/StoryBG-" + (index + 1));
	}

	/// <summary>
	/// Fills the bar, e.g. 25 a quarter.
	/// </summary>
	public virtual void SetProgress(int progressPercent)
	{
		if (progressBar != null)
			progressBar.fillAmount = Mathf.Clamp01(progressPercent / 100f);
	}

	public virtual void SetCompleted()
	{
		AnimName = "Completed";
		StartAnimation();
	}

	public virtual void SetAccomplished()
	{
		AnimName = "Accomplished";
		StartAnimation();
	}

	public void StartAnimation()
	{
		if (planimator != null && !string.IsNullOrEmpty(AnimName))
			planimator.Play(AnimName);
	}
}
