/*
 * Runs an in-app store screen in which a mouse press is tested against four button textures and
 * starts a Google Play purchase for an entry of OBMENOInApps.Instance.allSkus. While the component
 * is enabled, it listens for purchase and inventory results from GoogleIABManager and writes the
 * matching unlock flags into PlayerPrefs. After that, checkLocks hides every button whose content
 * the saved flags already show as owned. A failed purchase starts an inventory query, so items
 * bought earlier are restored through the same PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class JStore : MonoBehaviour {
	GUITexture Store_Text;
	GUITexture noads, unlockguns, unlockgunslevels;
	GUITexture Exit_BT, Buy1, Buy2, Buy3;
	public GUITexture btn1, btn2, btn3, btn4;
	/// <summary>
	/// Assigned in Start, so other scripts see null until this component's first Start has run.
	/// </summary>
	public static JStore jstoreObj;
	Vector3 Store_Textpos = new Vector3 (0.4f, 0.85f, 2);	
	Vector3 noadspos = new Vector3 (0.06f, 0.19f, 1);
	Vector3 unlockgunspos = new Vector3 (0.36f, 0.19f, 1);
	Vector3 unlockgunslevelspos = new Vector3 (0.66f, 0.19f, 1);
	
	Vector3 Exit_BTpos = new Vector3 (0.0f, 0.0f, 2);
	
	
	Vector3 Buy1pos = new Vector3 (0.11f, 0.15f, 1);
	Vector3 Buy2pos = new Vector3 (0.42f, 0.15f, 1);
	Vector3 Buy3pos = new Vector3 (0.71f, 0.15f, 1);
	bool onTimeclick, mgamesclicked;
	public GameObject storeObj;
	void Start () {
		jstoreObj = this;
	}
	/// <summary>
	/// Each enable adds one handler per event and OnDisable removes the same four, so a disabled
	/// store gets no callbacks and handlers never pile up.
	/// </summary>
	void OnEnable () {
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
	}
	void OnDisable () {
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
	}
	/// <summary>
	/// Works from saved state alone. A missing key reads as 0 or an empty string, so on a fresh
	/// install all buttons stay visible.
	/// </summary>
	public void checkLocks(){
		if (PlayerPrefs.GetString (gameEnum.NoAds) == "true") {
			btn1.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("CrocUStatus1")==1 && PlayerPrefs.GetInt ("CrocUStatus2")==1 && PlayerPrefs.GetInt ("CrocUStatus3")==1 && PlayerPrefs.GetInt ("CrocUStatus4")==1 && PlayerPrefs.GetInt ("CrocUStatus5")==1) {
			btn2.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)>=15) {
			btn3.gameObject.SetActive (false);
		}
		
		// btn4 hides only when both groups are owned. For example, all five crocodile flags set
		// but LevelsUnlocked at 14 keeps btn4 visible.
		if( PlayerPrefs.GetInt ("CrocUStatus1")==1 && PlayerPrefs.GetInt ("CrocUStatus2")==1 && PlayerPrefs.GetInt ("CrocUStatus3")==1 && PlayerPrefs.GetInt ("CrocUStatus4")==1 && PlayerPrefs.GetInt ("CrocUStatus5")==1 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)>=15) {
			btn4.gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Product ids must match exactly. An unknown id changes nothing here, but checkLocks still
	/// runs.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase)
	{ 

		onTimeclick = false;
		if (purchase.productId == "com.daldalor.crocodilesimulator3d.noads")
		{
			PlayerPrefs.SetString (gameEnum.NoAds, "true");
			btn1.gameObject.SetActive (false);
		}
		
		if (purchase.productId == "com.daldalor.crocodilesimulator3d.unlockallcrocodiles")
		{
			PlayerPrefs.SetInt ("CrocUStatus1", 1);
			PlayerPrefs.SetInt ("CrocUStatus2", 1);
			PlayerPrefs.SetInt ("CrocUStatus3", 1);
			PlayerPrefs.SetInt ("CrocUStatus4", 1);
			PlayerPrefs.SetInt ("CrocUStatus5", 1);
			btn2.gameObject.SetActive (false);
		}
		
		if (purchase.productId == "com.daldalor.crocodilesimulator3d.unlockallcrocodilesandlevels") {
			PlayerPrefs.SetInt ("CrocUStatus1", 1);
			PlayerPrefs.SetInt ("CrocUStatus2", 1);
			PlayerPrefs.SetInt ("CrocUStatus3", 1);
			PlayerPrefs.SetInt ("CrocUStatus4", 1);
			PlayerPrefs.SetInt ("CrocUStatus5", 1);
			// Writing 15 meets the >= 15 test in checkLocks, and because the crocodile flags are
			// also set, that call hides btn4 too.
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 15);
			btn3.gameObject.SetActive (false);
		}
		
		
		// Re-evaluates every button after the flags are written, which is what hides btn4 once
		// both purchases are owned.
		checkLocks ();
	}
	void purchaseFailedEvent(string error)
	{
		onTimeclick = false;
		// Instead of showing the error, asks which of these three products the account already
		// owns, so an owned item still unlocks through queryInventorySucceededEvent.
		string [] items = {"com.daldalor.crocodilesimulator3d.noads", "com.daldalor.crocodilesimulator3d.unlockallcrocodiles","com.daldalor.crocodilesimulator3d.unlockallcrocodilesandlevels"};
		GoogleIAB.queryInventory( items );
	}
	/// <summary>
	/// A failed query leaves whatever PlayerPrefs already holds unchanged.
	/// </summary>
	void queryInventoryFailedEvent( string error )
	{
	}
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

		// Each owned purchase re-applies its fixed unlock values, so repeating a restore gives the
		// same state.
		foreach (GooglePurchase product in purchases) {
			
			if (product.productId == "com.daldalor.crocodilesimulator3d.noads") {
				PlayerPrefs.SetString (gameEnum.NoAds, "true");
				btn1.gameObject.SetActive (false);
			}
			
			
			if (product.productId == "com.daldalor.crocodilesimulator3d.unlockallcrocodiles") {
				PlayerPrefs.SetInt ("CrocUStatus1", 1);
				PlayerPrefs.SetInt ("CrocUStatus2", 1);
				PlayerPrefs.SetInt ("CrocUStatus3", 1);
				PlayerPrefs.SetInt ("CrocUStatus4", 1);
				PlayerPrefs.SetInt ("CrocUStatus5", 1);
				
				btn2.gameObject.SetActive (false);
			}
			
			
			if (product.productId == "com.daldalor.crocodilesimulator3d.unlockallcrocodilesandlevels") {
				PlayerPrefs.SetInt ("CrocUStatus1", 1);
				PlayerPrefs.SetInt ("CrocUStatus2", 1);
				PlayerPrefs.SetInt ("CrocUStatus3", 1);
				PlayerPrefs.SetInt ("CrocUStatus4", 1);
				PlayerPrefs.SetInt ("CrocUStatus5", 1);
				PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 15);
				btn3.gameObject.SetActive (false);
			} 
		}
		checkLocks();
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			MovingControls(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// Position is in screen pixels, like GetScreenRect. The checks are independent, so a press
	/// inside overlapping buttons starts more than one purchase.
	/// </summary>
	void MovingControls(Vector2 position){
		if (btn1.GetScreenRect().Contains(position) && !onTimeclick) {		
			Debug.Log ("Btn Click1");
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
		}		
		if (btn2.GetScreenRect().Contains(position) && !onTimeclick) {			
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
			Debug.Log ("Btn Click2");
		}		
		if (btn3.GetScreenRect().Contains(position) && !onTimeclick) {			
			// btn3 requests the SKU at index 3, and btn4 below requests index 2.
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[3]);
			Debug.Log ("Btn Click3");
		}		
		if (btn4.GetScreenRect().Contains(position) && !onTimeclick) {			
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
			Debug.Log ("Btn Click4");
		}
		
	}
}
