/*
 * Sells two in-app products through the Prime31 Google Play billing plugin. The buttons start
 * purchases, and both a successful purchase and a successful inventory query record ownership in
 * PlayerPrefs. checkLocks then hides any button whose product is already recorded there.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class Store_RS : MonoBehaviour
{
	public GUITexture Btn_Buy_NoAds;
	public GUITexture Btn_Buy_UnLckAllTrucks;
	

	// Use this for initialization
	void Start ()
	{
		// This hides owned buttons from saved state right away. The query's success callback calls
		// checkLocks again once Google Play answers.
		checkLocks();
		string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		 GoogleIAB.init(base64EncodedPublicKey );
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
			GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
				GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		string[] skus = new string[] { "com.integer.furiouscardrivestunts.noads", "com.integer.furiouscardrivestunts.unlockallcars" };
        GoogleIAB.queryInventory( skus );
		checkLocks();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{
			ButtonDownEvent(Input.mousePosition);
		}
	}
	void ButtonDownEvent(Vector2 position)
	{
		// Purchases start on press, not release. The activeInHierarchy test stops a hidden,
		// already owned button from starting one.
		if (Btn_Buy_NoAds.GetScreenRect().Contains(position) && Btn_Buy_NoAds.gameObject.activeInHierarchy)
		{
			GoogleIAB.purchaseProduct( "com.integer.furiouscardrivestunts.noads", "payload that gets stored and returned" );
			print("Btn_Buy_NoAdds Is Released");
			
		}
		if (Btn_Buy_UnLckAllTrucks.GetScreenRect().Contains(position) && Btn_Buy_UnLckAllTrucks.gameObject.activeInHierarchy)
		{
			print("Btn_Buy_UnLckAllTrucks Is Released");
			GoogleIAB.purchaseProduct( "com.integer.furiouscardrivestunts.unlockallcars", "payload that gets stored and returned" );
			
		}
	}
	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		// store the purchase       
		if( purchase.productId == "com.integer.furiouscardrivestunts.noads" )
		{
			PlayerPrefs.SetString(gameEnums.NoAds,"true");
			Btn_Buy_NoAds.gameObject.SetActive(false);
		}
		
		if( purchase.productId == "com.integer.furiouscardrivestunts.unlockallcars" )
		{
			// Owning the unlock-all product is stored as UnLckCars = 4, and checkLocks hides the
			// button only on exactly that value.
			PlayerPrefs.SetInt(MyEnum.UnLckCars,4);
			Btn_Buy_UnLckAllTrucks.gameObject.SetActive(false);
		}
		
		checkLocks();
	}
	
	void purchaseFailedEvent( string error, int errorcode )
	{
		
		// A failed purchase re-queries the inventory, so a product that is in fact owned still
		// gets recorded through queryInventorySucceededEvent.
		string[] skus = new string[] { "com.integer.furiouscardrivestunts.noads", "com.integer.furiouscardrivestunts.unlockallcars" };
        GoogleIAB.queryInventory( skus );
		
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
		
	}

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

		// Here the no-ads branch only saves the flag; the checkLocks call after the loop hides
		// that button.
		foreach (GooglePurchase puchase in purchases)
		{
			if (puchase.productId == "com.integer.furiouscardrivestunts.noads")
			{
				
				
				PlayerPrefs.SetString(gameEnums.NoAds,"true");
			}
			if (puchase.productId == "com.integer.furiouscardrivestunts.unlockallcars")
			{
				
				
				PlayerPrefs.SetInt(MyEnum.UnLckCars,4);
				Btn_Buy_UnLckAllTrucks.gameObject.SetActive(false);
			}
			
		}
		
		checkLocks();
	}
	
	
	void checkLocks ()
	{
		if (PlayerPrefs.GetString(gameEnums.NoAds) == "true")
		{
			Btn_Buy_NoAds.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt(MyEnum.UnLckCars) == 4)
		{
			Btn_Buy_UnLckAllTrucks.gameObject.SetActive(false);
		}
		
	
	}
}
