/*
 * Offline car customization and draft storage: Customize builds a partial profile holding only the
 * balances the price changes, plus a one-car PlayerCars update carrying the new customization,
 * passes the profile to the response handler and then updates the player's cars. Drafts live only
 * in an in-memory dictionary keyed by draft path.
 */
using System;
using System.Collections.Generic;
using EVTELIX.Client.Thrift.Model;
using EVTELIX.Network.Thrift.Model;

public class OfflineCustomizationManager : CustomizationManager
{

    [Inject]
    private ResponseHandler responseHandler;
    
    private readonly Dictionary<string, CarCustomizationDraftData> carCustomizationDrafts = new Dictionary<string, CarCustomizationDraftData>();

    public OfflineCustomizationManager()
    {
    }

    protected override void Customize(EVTELIX.PlayerCars.PlayerCar playerCar, Customization customization, Price price, Action onSuccess, Action<Exception> onFailure)
    {
        var profile = Settings.Profile;
        var newProfile = new Profile();

        // A null price charges nothing, yet the profile and car versions still advance by one.
        if (price != null)
        {
            if (price.__isset.amount)
            {
                newProfile.Funds = profile.Funds - price.Amount;
            }
            if (price.__isset.premiumAmount)
            {
                newProfile.PremiumFunds = profile.PremiumFunds - price.PremiumAmount;
            }
            if (price.__isset.coupons && null != price.Coupons)
            {
                // Coupons are copied from the profile and reduced only when the price asks for a
                // positive number of customization coupons and the profile already has that key;
                // e.g. 3 held and 1 charged leaves 2.
                if (price.Coupons.ContainsKey(Coupon.CUSTOMIZATION) && price.Coupons[Coupon.CUSTOMIZATION] > 0)
                {
                    newProfile.Coupons = new Dictionary<Coupon, int>(profile.Coupons);
                    if (newProfile.Coupons.ContainsKey(Coupon.CUSTOMIZATION))
                    {
                        newProfile.Coupons[Coupon.CUSTOMIZATION] -= price.Coupons[Coupon.CUSTOMIZATION];
                    }
                }
            }
        }
        newProfile.Version = profile.Version + 1;

        var newPlayerCars = new PlayerCars();
        newPlayerCars.Version = profile.PlayerCars.Version + 1;
        newPlayerCars.Items = new List<PlayerCar>(){playerCar.ThriftPlayerCar};
        newPlayerCars.Items[0].Customization = customization;
        newPlayerCars.Items[0].Version = newPlayerCars.Version;

        responseHandler.Profile(newProfile);
        profile.PlayerCars.Update(newPlayerCars);

        onSuccess();
    }
    
    protected override void InternalSaveThriftDraft(string draftPath, CarCustomizationDraftData draft)
    {
        carCustomizationDrafts[draftPath] = draft;
    }

    protected override CarCustomizationDraftData InternalLoadThriftDraft(string draftPath)
    {
        // An unknown path yields null; saving to an existing path replaces its draft, and deleting
        // an unknown one does nothing.
        return carCustomizationDrafts.ContainsKey(draftPath) ? carCustomizationDrafts[draftPath] : null;
    }

    protected override void InternalDeleteThriftDraft(string draftPath)
    {
        carCustomizationDrafts.Remove(draftPath);
    }
}
