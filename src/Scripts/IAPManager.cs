/*
 * Sets up a Unity IAP store with a consumable 30000-diamond pack and a non-consumable ad remover,
 * then grants purchases as the store reports them. Awake registers both products and starts
 * initialization; the controller from OnInitialized is what the two buy methods use.
 * ProcessPurchase adds diamonds to PlayerPrefs and refreshes the diamond label, or sets the no-ads
 * flag and hides the banner.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class IAPManager : MonoBehaviour, IStoreListener
{
	public static IAPManager Instance;
	private IStoreController StoreController;
	private string PRODUCT_30000 = "diamonds30000";
	private string PRODUCT_NOADS = "noads";

	void Awake ()
	{
		Instance = this;
		ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		builder.AddProduct (PRODUCT_30000, ProductType.Consumable);
		builder.AddProduct (PRODUCT_NOADS, ProductType.NonConsumable);
		// Initialization answers later through this listener, so StoreController stays null until
		// OnInitialized runs.
		UnityPurchasing.Initialize (this, builder);
	}

	public void Buy30000 ()
	{
		// Before the store is initialized, or after it failed, the null-conditional call makes a
		// click do nothing.
		StoreController?.InitiatePurchase (PRODUCT_30000);
	}

	public void Buynoads ()
	{
		StoreController?.InitiatePurchase (PRODUCT_NOADS);
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
	{
		StoreController = controller;
	}

	public void OnInitializeFailed (InitializationFailureReason error)
	{
		Debug.Log ("Store not initialized: " + error);
	}

	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args)
	{
		if (args.purchasedProduct.definition.id == PRODUCT_30000) {
			// Adds to the stored count, e.g. 1000 becomes 31000; the label update needs an active
			// object named TextDiamonds in the scene.
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") + 30000);
			Text txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString ();
		} else if (args.purchasedProduct.definition.id == PRODUCT_NOADS) {
			PlayerPrefs.SetInt ("DaNoAds", 1);
			AdmobVNTIS._hideBanner ();
		}
		// Complete tells Unity IAP the purchase is granted; any other product id is also completed
		// without a grant.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason reason)
	{
		Debug.Log ("Purchase of " + product.definition.id + " failed: " + reason);
	}
}
