// Stands in for the device store's form of InAppPurchaseManager (the platform billing plug-in and its store): the store knows every product it is asked about but prices none, and answers every purchase unpaid.
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Bound at the start in place of the platform store. Nothing is ever paid here: a test that needs
/// a paid purchase binds its own store (MockInAppPurchaseManager).
/// </summary>
public class StoreInAppPurchaseManager : InAppPurchaseManager
{
	public const string NotPaid = "The store did not take the payment.";

	protected override void QueryProducts(string[] productIds, Action<List<InAppProductInfo>> onSuccess, Action<string> onFailure)
	{
		onSuccess(productIds.Select(id => new InAppProductInfo { ProductId = id, Title = id, Price = string.Empty, CurrencyCode = string.Empty }).ToList());
	}

	public override void Purchase(InAppProductInfo productInfo, Action onSuccess, Action<string> onFailure)
	{
		onFailure(NotPaid);
	}

	public override void ProcessUnfinishedTransactions()
	{
		// An unpaid store leaves no transaction to finish.
	}
}
