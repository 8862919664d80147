/*
 * Fills a dialog listing missing money and consumables, and runs callbacks on confirm or dismiss.
 * OnContextInitEvent creates the context and hands it to RootContext. InitContext writes into that
 * context, so it must come after initialisation.
 */
using UnityEngine;
using System;

using EVTELIX.Network.Thrift.Model;
using Hashtable = ExitGames.Client.Exit_Games.GProtocol.Hashtable;


public class VMCarConvertNotEnough : ViewModelAbstract
{
    private VMCarConvertNotEnoughContext context;
    private Action onOk;
    private Action onCancel;

    protected override void OnContextInitEvent()
    {
        context = new VMCarConvertNotEnoughContext();

        RootContext.SetContext(context);
    }

    protected override void OnBackEvent()
    {
        View.Close();

        if (onCancel != null)
            onCancel();
    }

    protected override void OnHardwareBackEvent()
    {
        OnBackEvent();
    }

    public void InitContext(Price missing, Price required, Action onOk = null, Action onCancel = null)
    {
        this.onOk = onOk;
        this.onCancel = onCancel;

        // Subtracts owned funds from missing.Amount. With 500 and 200 funds, the text shows 300
        // and MoneyNeeded is true; with 700 funds, cash is -200 and MoneyNeeded is false.
        int cash = missing.Amount - Settings.Profile.Funds;

        context.NeededMoney = Price.Format(cash);
        context.MoneyNeeded = cash > 0 ;
        context.Premium = required.PremiumAmount;

        // Rows are appended without clearing, so each further call adds another set.
        foreach(var neededConsumable in missing.Consumables)
        {
            var owned = Settings.Profile.GetConsumable(neededConsumable.Key);

            var needed = neededConsumable.Value - owned;

            // Need 5 and own 2 gives a white row labelled 3. Owning 5 or more gives a checked gray
            // row with an empty label.
            context.Consumables.Add(new NDataContextConsumable
            {
                Icon = neededConsumable.Key.ToString(),
                Label = needed > 0 ? needed.ToString() : string.Empty,
                Checked = needed <= 0,
                UnavailableColor = needed > 0 ? Color.white : Color.gray
            });
        }
    }

    public void OnOkClicked()
    {
        // Cleared first so that closing through OnBackEvent does not also run the cancel callback.
        onCancel = null;
        OnBackEvent();

        if (onOk != null)
            onOk();
    }
}
