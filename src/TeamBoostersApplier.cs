using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A team's boosters on its info page: one slot per booster type, lit while that booster runs,
/// with its icon and name; the leader's slots can be pressed to start one. The passive bonus of
/// the team's rank is shown beside them.
/// </summary>
public class TeamBoostersApplier : MonoBehaviour
{
	[SerializeField]
	private List<UISprite> boosterIcons;

	[SerializeField]
	private List<UILabel> boosterLabels;

	[SerializeField]
	private List<UIButtonN2O> boosterButtons;

	[SerializeField]
	private UILabel passiveBonusLabel;

	public void Apply(Dictionary<TeamBonusType, TeamBonus> boosters, bool isTeamLeader, int passiveBonusInPercent)
	{
		int index = 0;
		foreach (TeamBonusType type in System.Enum.GetValues(typeof(TeamBonusType)))
		{
			if (index >= boosterIcons.Count)
				break;
			bool running = boosters != null && boosters.ContainsKey(type);
			boosterIcons[index].spriteName = type.GetIconName();
			boosterIcons[index].color = running ? Color.white : Color.gray;
			if (index < boosterLabels.Count)
				boosterLabels[index].text = type.GetDescription();
			if (index < boosterButtons.Count)
				boosterButtons[index].SetEnabled(isTeamLeader && !running);
			index++;
		}
		for (int i = index; i < boosterIcons.Count; i++)
			boosterIcons[i].gameObject.SetActive(false);
		passiveBonusLabel.text = "+" + passiveBonusInPercent + "%";
	}
}
