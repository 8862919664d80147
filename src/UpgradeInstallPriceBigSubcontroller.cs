/*
 * Shows an upgrade's install cost as free, priced, remove or stock, with at most one of these
 * visible. Init takes a price: zero shows free, and null shows none of the four. Otherwise it
 * shows the money amount and at most the first consumable, each in red when the profile can't
 * cover it. InitRemove and InitStock switch to their fixed widgets, and only Init injects
 * settings.
 */
using System.Collections.Generic;
using System.Linq;

using EVTELIX;
using EVTELIX.Network.Thrift.Model;

using UnityEngine;


public class UpgradeInstallPriceBigSubcontroller : MonoBehaviour
{
    [Inject] Settings settings;

    [SerializeField] UIWidget freeWidget;
    [SerializeField] UIWidget removeWidget;
    [SerializeField] UIWidget stockWidget;
    [SerializeField] UIWidget priceWidget;

    [SerializeField] UIWidget moneyWidget;
    [SerializeField] UILabel moneyLabel;

    [SerializeField] UIWidget consumableWidget;
    [SerializeField] UISprite consumableIconSprite;
    [SerializeField] UILabel consumableCountLabel;


    public void Init(Price price)
    {
        DependencyInjector.Inject(this);

        removeWidget.SetVisibility(false);
        stockWidget.SetVisibility(false);
        freeWidget.SetVisibility(price != null && price.IsZero());

        if (price != null && !price.IsZero())
        {
            priceWidget.SetVisibility(true);
            moneyWidget.SetVisibility(true);

            if (price.Amount > settings.Profile.Funds)
            {
                // "[FF0000]...[-]" is NGUI colour markup; the amount is rounded by the "0" format.
                moneyLabel.text = "[FF0000]" + price.Amount.ToString("0") + "[-]";
            }
            else
            {
                moneyLabel.text = price.Amount.ToString("0");
            }

            if (price.HaveConsumables())
            {
                consumableWidget.SetVisibility(true);

                // Only the first consumable is shown. The label reads the required count, then the
                // player's holdings in brackets, for example "[FF0000]5[-] (3)" when 5 are needed
                // and 3 are owned.
                KeyValuePair<Consumable, int> kvp = price.Consumables.First();
                consumableIconSprite.spriteName = "Consumable-" + kvp.Key;
                int priceConsumableCount = kvp.Value;
                int profileConsumableCount = settings.Profile.GetConsumable(kvp.Key);
                string consumableText = priceConsumableCount.ToString("0");
                if (priceConsumableCount > profileConsumableCount)
                {
                    consumableText = "[FF0000]" + priceConsumableCount + "[-]";
                }
                consumableText += " (" + profileConsumableCount + ")";
                consumableCountLabel.text = consumableText;

                // Money moves up 40 to make room for the consumable line, and returns to the
                // centre when there is none.
                moneyWidget.transform.localPosition = new Vector3(0, 40, 0);
            }
            else
            {
                moneyWidget.transform.localPosition = Vector3.zero;
                consumableWidget.SetVisibility(false);
            }
        }
        else
        {
            priceWidget.SetVisibility(false);
        }
    }


    public void InitRemove()
    {
        priceWidget.SetVisibility(false);
        freeWidget.SetVisibility(false);
        stockWidget.SetVisibility(false);

        removeWidget.SetVisibility(true);
    }


    public void InitStock()
    {
        priceWidget.SetVisibility(false);
        freeWidget.SetVisibility(false);
        removeWidget.SetVisibility(false);

        stockWidget.SetVisibility(true);
    }
}
