using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Puts prizes on screen: each reward view is the prefab "Rewards/" plus the controller's name,
/// placed under the given parent.
/// </summary>
public class RewardsManager
{
	private const string PrefabPath = "Rewards/";

	[Inject]
	private UIAssetManager uiAssetManager;

	public T SpawnReward<T>(RewardPrize reward, Transform parent) where T : AbstractRewardController
	{
		GameObject prefab = uiAssetManager.LoadPrefab(PrefabPath + typeof(T).Name);
		GameObject go = Object.Instantiate(prefab);
		go.ResetTransform(parent);
		T controller = go.GetComponent<T>() ?? go.AddComponent<T>();
		controller.Init(reward);
		return controller;
	}

	/// <summary>
	/// The whole prize in one view: its first item after the config's grouping.
	/// </summary>
	public T SpawnReward<T>(Prize prize, Transform parent, PrizeExtention.ExtractPrizeConfig config = null) where T : AbstractRewardController
	{
		List<RewardPrize> rewards = prize.ToRewardPrizes(config);
		return SpawnReward<T>(rewards.Count > 0 ? rewards[0] : new RewardPrize(null, null), parent);
	}

	/// <summary>
	/// One view per item of the prize, in the order the prize lists them.
	/// </summary>
	public List<T> SpawnRewards<T>(Prize prize, Transform parent, PrizeExtention.ExtractPrizeConfig config = null) where T : AbstractRewardController
	{
		var result = new List<T>();
		foreach (RewardPrize reward in prize.ToRewardPrizes(config))
			result.Add(SpawnReward<T>(reward, parent));
		return result;
	}
}
