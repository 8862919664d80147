/*
 * Finds special offers in the profile held by the injected settings and pairs them with in-app
 * products from ProductManager. Purchase lookups match a product id against each offer's
 * ProductIds, falling back to mapping an SKU to its product id. The career offer is the last
 * CAREER offer that has not yet expired by server time. PlayerPrefs records which career offers
 * were shown, so HasPendingCareerOffer stays true until CareerOfferShown is called for that offer.
 */
using System;
using System.Linq;
using UnityEngine;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using InAppProductInfo = InAppPurchaseManager.InAppProductInfo;

public class SpecialOffersManager
{
    [Inject]
    private Settings settings;
    
    public class CareerOffer
    {
        public SpecialOffer Offer;
        public InAppProductInfo InApp;
    }
    
    public bool HasX2FirstPurchaseOffer(string productId)
    {
        SpecialOffer offer = GetSpecialOfferByServerId(productId);
        // A one-time offer with exactly a 100 percent bonus counts as the doubled first purchase;
        // an unmatched id gives false.
        return offer != null && offer.InAppPurchaseOffer.BonusInPercent == 100 && offer.OneTime;
    }

    public SpecialOffer GetX2FirstPurchaseOffer()
    {
        return settings.Profile.SpecialOffers.FirstOrDefault(offer => offer.InAppPurchaseOffer != null && offer.InAppPurchaseOffer.BonusInPercent == 100 && offer.OneTime);
    }
    
    
    public bool HasPendingCareerOffer()
    {
        SpecialOffer offer = CurrentSpecialCareerOffer();
        if (offer == null) return false;
        // The key's presence alone marks the offer as shown; its stored value is never read.
        return !PlayerPrefs.HasKey("CareerOffer_" + offer.Id);
    }
    
    public void CareerOfferShown(SpecialOffer offer)
    {
        // Repeat calls return here, so the key is written and saved only once per offer id.
        if (offer == null || PlayerPrefs.HasKey("CareerOffer_" + offer.Id))
            return;
        PlayerPrefs.SetString("CareerOffer_" + offer.Id, "yes");
        PlayerPrefs.Save();
    }

    public SpecialOffer GetPurchaseSpecialOffer(string productId, ProductManager productManager)
    {
        SpecialOffer offer = GetSpecialOfferByServerId(productId);

        // Treats productId as an SKU: for example, SKU "x" whose product id is "y" is retried as
        // "y".
        if (offer == null && productManager.InappProducts != null)
        {
            InAppProductInfo productInfo = productManager.InappProducts.FirstOrDefault(p => p.Product.Sku == productId);
            if (productInfo != null)
                offer = GetSpecialOfferByServerId(productInfo.Product.Id);
        }

        return offer;
    }

    public SpecialOffer GetSpecialOfferByServerId(string serverId)
    {
        return settings.Profile.SpecialOffers.FirstOrDefault(offer => offer.InAppPurchaseOffer != null && offer.InAppPurchaseOffer.ProductIds != null && offer.InAppPurchaseOffer.ProductIds.Contains(serverId));
    }

    public CareerOffer GetPendingCareerOffer(ProductManager productManager)
    {
        if (productManager == null || productManager.InappProducts == null)
            return null;
        SpecialOffer offer = CurrentSpecialCareerOffer();
        if (offer == null)
            return null;

        // Products are tried in the offer's list order, and the first one found in InappProducts
        // wins.
        foreach (string productId in offer.InAppPurchaseOffer.ProductIds)
        {
            InAppProductInfo p = productManager.InappProducts.FirstOrDefault(product => product.Product.Id == productId);
            if (p != null)
                return new CareerOffer() { Offer = offer, InApp = p };
        }
        return null;
    }

    public Car GetCareerOfferCar(ProductManager productManager)
    {
        CareerOffer offer = GetPendingCareerOffer(productManager);
        if (offer == null)
            return null;

        PrizeCar prizeCar = null;
        try
        {
            // An empty PrizeCars or a null Prize throws, which is caught, logged and turned into
            // null.
            prizeCar = offer.InApp.Product.Prize.PrizeCars.First();    
        }
        catch(Exception e)
        {
            Log.Error("failed to get career offer " + e);
            return null;
        }

        return settings.Cars[prizeCar.CarId];
    }
    
    private SpecialOffer CurrentSpecialCareerOffer()
    {
        // When several career offers are live, the later entry in the list wins; expiry must be
        // strictly after the server timestamp.
        return settings.Profile.SpecialOffers.LastOrDefault(o => o.Type == OfferType.CAREER && o.ExpirationTime > settings.CurrentServerTimestamp);
    }
}
