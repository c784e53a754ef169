// Stand-in for the app store's billing: every purchase is refused as unpaid.
public class OpenIABTest {

	internal static OpenIABTest instance = new OpenIABTest();

	internal void PurchaseProduct(string productIdentifier){
		InAppController.instance.OnPurchaseFailed("not paid for " + productIdentifier);
	}
}
