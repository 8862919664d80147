/*
 * Builds one stage model per entry of an ascending list of race thresholds and hands them to a
 * draggable NGUI list, which then pulls each element back through SetUpElement. ApplyRaceStages
 * must run first: it sets Ready and creates Items, and until then every element setup is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NguiLayouts.Lists;
using UnityEngine;

public class RaceStageModel
{
    public int StageNumber;
    public bool IsFinished;
    public bool IsCurrent;
    public bool IsLast;
}

public class RaceStageListController : MonoBehaviour, INguiLayoutListDataProvider
{
    [SerializeField] protected NguiLayoutListDraggableFocusedAbstract List = null;

    public event Action OnSelectionChange;

    public bool Ready { get; private set; }
    /// <summary>
    /// Focus is fixed at index zero.
    /// </summary>
    public int FocusIndex { get { return 0; } }
    public int Count { get { return Items.Count; } }
    public List<RaceStageModel> Items { get; private set; }

    public void SelectIndex(int index)
    {
    }

    void Awake()
    {
        DependencyInjector.Inject(this);
    }

    public bool SetUpElement(NguiLayoutListsElement element)
    {
        // Refuses elements before ApplyRaceStages has run, as well as indexes out of range and
        // null entries. Returning false tells the list that the element was not filled.
        if (!Ready)
        {
            return false;
        }

        var itemIndex = element.Index;
        if (itemIndex < 0 || itemIndex >= Count)
        {
            return false;
        }

        var viewModel = Items[itemIndex];
        if (viewModel == null)
        {
            return false;
        }
        element.SetContext(itemIndex, viewModel);

        return true;
    }

    public  void ApplyRaceStages(List<int> raceStageNumbers, int currentRace)
    {
        Ready = true;
        Items = new List<RaceStageModel>();

        int currentStageNumber = GetCurrentStage(raceStageNumbers, currentRace);
        for(int i=0; i<raceStageNumbers.Count; ++i)
        {
            // StageNumber is the zero-based position i, not the threshold value from
            // raceStageNumbers.
            RaceStageModel stageModel = new RaceStageModel{StageNumber = i};
            if (stageModel.StageNumber == currentStageNumber)
            {
                stageModel.IsCurrent = true;
            }
            else if (stageModel.StageNumber < currentStageNumber)
            {
                stageModel.IsFinished = true;
            }
            Items.Add(stageModel);
        }
        // Last would throw on an empty list, so the last-stage flag is only set when there is at
        // least one stage.
        if (Items.Count > 0)
        {
            Items.Last().IsLast = true;
        }
        List.SetUpDataProvider(this);
    }

    /// <summary>
    /// Counts the leading thresholds that currentRace exceeds. For example, thresholds [3, 6, 9]
    /// and race 5 give 1, because 5 &gt; 3 but 5 &lt;= 6. A race beyond every threshold returns
    /// Count, so no stage is current and all are finished.
    /// </summary>
    public static int GetCurrentStage(List<int> raceStageNumbers, int currentRace)
    {
        int stageNumber = 0;
        for(int i=0; i<raceStageNumbers.Count; ++i)
        {
            if (currentRace <= raceStageNumbers[i])
            {
                break;
            }
            ++stageNumber;
        }
        return stageNumber;
    }
}
