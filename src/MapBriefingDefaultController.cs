/*
 * Default briefing with three layouts, stage, bet and stage-with-bet, each made of a GameObject
 * plus a view. InitBriefing picks one layout by event type, activates its object, deactivates the
 * other two, and initializes only that view.
 */
using UnityEngine;

public class MapBriefingDefaultController : AbstractMapBriefingController
{
	[SerializeField]
	private DefaultStageEventView defaultStageView;
	[SerializeField]
	private GameObject defaultStageGO;
	[SerializeField]
	private DefaultBetEventView defaultBetView;
	[SerializeField]
	private GameObject defaultBetGO;
	[SerializeField]
	private DefaultStageBetEventView defaultStageBetView;
	[SerializeField]
	private GameObject defaultStageBetGO;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		// Event types not listed here change nothing: no object is toggled and no view is
		// initialized, so the previous layout stays as it was.
		switch (gameEventModel.EventType)
		{
		// Tournaments, race sets and the remaining consumable kits use the stage layout.
		case global::EVTELIX.Network.Thrift.Model.EventType.TOURNAMENT:
		case global::EVTELIX.Network.Thrift.Model.EventType.RACE_SET:
		case global::EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_ENGINE_UPG_KIT:
		case global::EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_CHIP_TUNING:
		case global::EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_TIRE_PREP:
		case global::EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_CHASSIS_UPG_KIT:
		case global::EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_WEIGHT_REDUCTION_KIT:
		case global::EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_NITROUS_KIT:
			defaultStageGO.SetActive(true);
			defaultBetGO.SetActive(false);
			defaultStageBetGO.SetActive(false);
			defaultStageView.Init(gameEventModel);
			break;
		// Only reaction bet races use the bet layout.
		case global::EVTELIX.Network.Thrift.Model.EventType.BET_RACE_REACTION:
			defaultStageGO.SetActive(false);
			defaultBetGO.SetActive(true);
			defaultStageBetGO.SetActive(false);
			defaultBetView.Init(gameEventModel);
			break;
		// Forced induction and transmission kits share the stage-with-bet layout with underground
		// tournaments and race sets, unlike the other consumable kits.
		case global::EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_FORCED_INDUCTION_KIT:
		case global::EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_TRANSMISSION_UPG_KIT:
		case global::EVTELIX.Network.Thrift.Model.EventType.TOURNAMENT_UNDERGROUND:
		case global::EVTELIX.Network.Thrift.Model.EventType.RACE_SET_UNDERGROUND:
			defaultStageGO.SetActive(false);
			defaultBetGO.SetActive(false);
			defaultStageBetGO.SetActive(true);
			defaultStageBetView.Init(gameEventModel);
			break;
		}
	}
}
