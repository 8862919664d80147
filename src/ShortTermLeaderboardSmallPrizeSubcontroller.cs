/*
 * Renders one row of a leaderboard prize table. Init tints the row, writes the place range, then
 * picks the first non-empty prize kind in a fixed order (cars, wild cards, blueprints, blueprint
 * improvers, consumables, funds) and hands it to one Init helper. Every helper sets the active
 * state of the same icon objects, so at most one icon group is visible, with the count label or
 * the funds layout shown as that kind needs. After the helper runs, the prize icon layout and this
 * object's own horizontal layout are forced so the row fits what is now shown.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class ShortTermLeaderboardSmallPrizeSubcontroller : MonoBehaviour
{
    [SerializeField]
    private UIWidget iconWidget;

    [SerializeField]
    private UILabel positionsLabel;

   
    [SerializeField]
    private NguiLayouts.NguiLayoutResizeAndFillHorizontal mainPrizeIconLayout;
    [SerializeField]
    private GameObject carIconGO;

    [SerializeField]
    private UISprite wildCardIconSprite;
    [SerializeField]
    private Color[] wildCardColors;

    [SerializeField]
    private UISprite blueprintIconSprite;
    [SerializeField]
    private Color[] blueprintColors;
    [SerializeField]
    private Color[] improverColors;

    [SerializeField]
    private GameObject consumableIconGO;

    [SerializeField]
    private GameObject prizeCountLabelGO;

    [SerializeField]
    private NguiLayouts.NguiLayoutResizeAndFillHorizontal fundsLayout;

    [SerializeField]
    private UILabel fundsLabel;

    public void Init(int positionFrom, PlacePrize prize, Color color)
    {
        iconWidget.color = color;
        positionsLabel.color = color;
        
        // A range appears only when the row covers several places: positionFrom 4 with Place 10
        // gives "4-10:", while positionFrom 3 with Place 3 gives "3:".
        positionsLabel.text = positionFrom != prize.Place
            ? positionFrom + "-" + prize.Place + ":"
            : prize.Place + ":";

        // Each branch needs both the __isset flag and a non-zero count, so a set but empty list
        // falls through to the next kind; branch order decides which kind wins when a prize holds
        // several.
        if (prize.Prize.__isset.prizeCars && prize.Prize.PrizeCars.Count > 0)
        {
            //prize is car
            InitCarIcon();
        }
        else if (prize.Prize.__isset.wildCards && prize.Prize.WildCards.Count > 0)
        {
            //prize is wild card
            var wildCardType = WildCardType.BLUEPRINT_BLUE;
            // The first wild card with its type set decides the colour; if none has one, the
            // BLUEPRINT_BLUE default is kept.
            foreach (WildCard wildCard in prize.Prize.WildCards)
            {
                if (wildCard.__isset.type)
                {
                    wildCardType = wildCard.Type;
                    break;
                }
            }

            InitWildCardIcon(prize.Prize.WildCards.Count, wildCardType);
        }
        else if (prize.Prize.__isset.blueprints && prize.Prize.Blueprints.Count > 0)
        {
            // When no blueprint has its category set, the category is drawn at random here, so the
            // icon colour for the same prize can change from one call to the next.
            var array = (UpgradeCategory[])System.Enum.GetValues(typeof(UpgradeCategory));
            UpgradeCategory category = array[Random.Range(0, array.Length)];
            foreach (UpgradeBlueprint blueprint in prize.Prize.Blueprints)
            {
                if (blueprint.__isset.category)
                {
                    category = blueprint.Category;
                    break;
                }
            }

            InitBlueprintIcon(prize.Prize.Blueprints.Count, category);
        }
        else if (prize.Prize.__isset.blueprintImprovers && prize.Prize.BlueprintImprovers.Count > 0)
        {
            //prize is blueprint improvers
            UpgradeBlueprintImproverType improverType = UpgradeBlueprintImproverType.UPGRADE_1;
            foreach (UpgradeBlueprintImprover improver in prize.Prize.BlueprintImprovers)
            {
                if (improver.__isset.type)
                {
                    improverType = improver.Type;
                    break;
                }
            }

            // With category passed as null, InitBlueprintIcon colours the shared blueprint sprite
            // from improverColors instead of blueprintColors.
            InitBlueprintIcon(prize.Prize.BlueprintImprovers.Count, null, improverType);
        }
        else if (prize.Prize.__isset.consumables && prize.Prize.Consumables.Count > 0)
        {
            //prize is consumables
            InitConsumableIcon(prize.Prize.Consumables[0]);
        }
        else if (prize.Prize.__isset.funds && prize.Prize.Funds > 0)
        {
            //prize is funds
            InitFundsIcon(prize.Prize.Funds);
        }
        else
        {
            InitNone();
        }

        // Forced after the icon objects change active state, so the row is sized for the icon and
        // labels just switched on.
        mainPrizeIconLayout.ForceExecute();
        GetComponent<NguiLayouts.NguiLayoutResizeAndFillHorizontal>().ForceExecute();
    }


    private void InitCarIcon()
    {
        carIconGO.SetActive(true);
        wildCardIconSprite.gameObject.SetActive(false);
        blueprintIconSprite.gameObject.SetActive(false);
        consumableIconGO.SetActive(false);
        prizeCountLabelGO.SetActive(false);
        fundsLayout.gameObject.SetActive(false);
    }

    private void InitWildCardIcon(int count, WildCardType wildCardType)
    {
        carIconGO.SetActive(false);
        wildCardIconSprite.gameObject.SetActive(true);
        // The colour index is the enum value minus one, so a type with value 1 uses
        // wildCardColors[0]; the array needs an entry for each type value counted from 1.
        wildCardIconSprite.color = wildCardColors[(int) wildCardType - 1];
        blueprintIconSprite.gameObject.SetActive(false);
        consumableIconGO.SetActive(false);
        prizeCountLabelGO.SetActive(true);
        prizeCountLabelGO.GetComponent<UILabel>().text = "x" + count;
        fundsLayout.gameObject.SetActive(false);
    }

    /// <summary>
    /// Serves both blueprints and improvers: category wins over improverType, blueprintColors is
    /// indexed by the raw category value, and with both null the sprite keeps its previous colour.
    /// </summary>
    private void InitBlueprintIcon(int count, UpgradeCategory? category = null, UpgradeBlueprintImproverType? improverType = null)
    {
        carIconGO.SetActive(false);
        wildCardIconSprite.gameObject.SetActive(false);
        blueprintIconSprite.gameObject.SetActive(true);
        if (category != null)
        {
            blueprintIconSprite.color = blueprintColors[(int) category.Value];
        }
        else if (improverType != null)
        {
            blueprintIconSprite.color = improverColors[(int) improverType.Value];
        }
        consumableIconGO.SetActive(false);
        prizeCountLabelGO.SetActive(true);
        prizeCountLabelGO.GetComponent<UILabel>().text = "x" + count;
        fundsLayout.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows one consumable with its own Amount as the count, not the length of the list it came
    /// from; the sprite name is "Consumable-" followed by the consumable value, so the atlas needs
    /// a sprite of that name.
    /// </summary>
    private void InitConsumableIcon(PrizeConsumable consumable)
    {
        carIconGO.SetActive(false);
        wildCardIconSprite.gameObject.SetActive(false);
        blueprintIconSprite.gameObject.SetActive(false);
        consumableIconGO.SetActive(true);
        consumableIconGO.GetComponent<UISprite>().spriteName = "Consumable-" + consumable.Consumable;
        prizeCountLabelGO.SetActive(true);
        prizeCountLabelGO.GetComponent<UILabel>().text = "x" + consumable.Amount;
        fundsLayout.gameObject.SetActive(false);
    }

    private void InitFundsIcon(int funds)
    {
        carIconGO.SetActive(false);
        wildCardIconSprite.gameObject.SetActive(false);
        blueprintIconSprite.gameObject.SetActive(false);
        consumableIconGO.SetActive(false);
        prizeCountLabelGO.SetActive(false);
        fundsLayout.gameObject.SetActive(true);
        // Format "0" prints the whole number without group separators, so 15000 shows as "15000".
        fundsLabel.text = funds.ToString("0");
        // Forced before Init forces the outer layouts, so they measure the funds block at its new
        // width.
        fundsLayout.ForceExecute();
    }

    /// <summary>
    /// Used when no prize kind has content: every icon, the count label and the funds layout are
    /// hidden, leaving only the position label.
    /// </summary>
    private void InitNone()
    {
        carIconGO.SetActive(false);
        wildCardIconSprite.gameObject.SetActive(false);
        blueprintIconSprite.gameObject.SetActive(false);
        consumableIconGO.SetActive(false);
        prizeCountLabelGO.SetActive(false);
        fundsLayout.gameObject.SetActive(false);
    }
}
