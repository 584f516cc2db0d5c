/*
 * Holds one store item's state, set by CreateStoreScript. It unlocks the item once the saved
 * "bestScore" reaches its limit by writing the ID into PlayerPrefs under the same key. On tap it
 * makes this item the only one in use, saves it as "currentPallet", redraws every store item's
 * label and calls Initialize on every ball.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreSelectionScript : MonoBehaviour {
	
	private bool isBeingUsed;
	private bool wasPurchased;
	private string id;
	private int scoreLimit;
	private int palletNumber;
	[SerializeField] private Transform useText;
	[SerializeField] private Transform disabledOverlay;
	
	
	public int PalletNumber
	{
		get
		{
			return palletNumber;	
		}
		set
		{
			palletNumber = value;	
		}
	}
	
	public bool IsBeingUsed
	{
		get
		{
			return isBeingUsed;	
		}
		
		set
		{
			isBeingUsed = value;	
		}
	}
	
	public bool WasPurchased
	{
		get
		{
			return wasPurchased;
		}
		set
		{
			wasPurchased = value;	
		}
	}
	
	public string ID
	{
		get
		{
			return id;
		}
		set
		{
			id = value;
		}
	}
	
	public int ScoreLimit
	{
		get
		{
			return scoreLimit;
		}
		set
		{
			scoreLimit = value;
		}
	}
	
	
	/// <summary>
	/// ID2 and ID1 both forward to ID.
	/// </summary>
	public string ID2
	{
		get {return ID; }
		set { ID = value; }
	}
	
	public string ID1
	{
		get {return ID; }
		set { ID = value; }
	}
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	public void RefreshButton()
	{
		//check if the score limit was reached yet
		if(PlayerPrefs.GetInt("bestScore")>=scoreLimit && !wasPurchased)
		{
			wasPurchased = true;
			PlayerPrefs.SetString(ID, ID);
		}
		
		if(!wasPurchased)
		{
			disabledOverlay.gameObject.SetActive(true);
		}
		else
		{
		   disabledOverlay.gameObject.SetActive(false);	
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		//check if the score limit was reached yet
		if(PlayerPrefs.GetInt("bestScore")>=scoreLimit && !wasPurchased)
		{
			wasPurchased = true;
			PlayerPrefs.SetString(ID, ID);
		}
		
		//update the text
		if(isBeingUsed)
		{
			useText.GetComponent<Text>().text = "currently i n use";
		}
		else if (wasPurchased)
		{
			useText.GetComponent<Text>().text = "tap to use";
			disabledOverlay.gameObject.SetActive(false);
		}
		else if (!wasPurchased)
		{
			useText.GetComponent<Text>().text = "go over "+scoreLimit;
			disabledOverlay.gameObject.SetActive(true);
		}
		
	}
	
	public void buttonAction()
	{
		// Only an unlocked item that is not in use switches; tapping any other item just refreshes
		// the labels.
		if(wasPurchased && !isBeingUsed)
		{
            //set all pallets isbeingUsed = false
			GameObject[] storeItems = GameObject.FindGameObjectsWithTag("storeItem");
			// Clears the flag on every tagged store item, including this one, before setting this
			// one. That leaves this item as the only tagged one in use.
			foreach(GameObject storeItem in storeItems)
			{
				storeItem.GetComponent<StoreSelectionScript>().IsBeingUsed=false;
			}
            //set this pallet isBeingUsed = true
			isBeingUsed=true;
			
			PlayerPrefs.SetInt("currentPallet", PalletNumber);
			useText.GetComponent<Text>().text = "currently i n use";
			useText.GetComponent<Text>().color = new Color(26/255.0f,188/255.0f, 156/255.0f);	
		}
		
		//update the text of all the pallets
		GameObject[] storeItems2 = GameObject.FindGameObjectsWithTag("storeItem");
		// Locked items are skipped here; Update sets their text.
		foreach(GameObject storeItem in storeItems2)
		{	
			if(storeItem.GetComponent<StoreSelectionScript>().IsBeingUsed)
			{
				storeItem.GetComponent<StoreSelectionScript>().useText.GetComponent<Text>().text = "currently i n use";
				storeItem.GetComponent<StoreSelectionScript>().useText.GetComponent<Text>().color = new Color(26/255.0f,188/255.0f, 156/255.0f);
			}
			else if(storeItem.GetComponent<StoreSelectionScript>().WasPurchased)
			{
				storeItem.GetComponent<StoreSelectionScript>().useText.GetComponent<Text>().text = "tap to use";
				storeItem.GetComponent<StoreSelectionScript>().useText.GetComponent<Text>().color = new Color(181/255.0f,166/255.0f, 0.0f);
			}
		}
		
		// RefreshButton repeats the unlock check and sets this item's overlay.
		RefreshButton();
		
		//all the balls currently onscreen must update their color pallet
		GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
		foreach(GameObject ball in balls)
		{
			if(ball!=null)
			{
				BallScript bs = ball.GetComponent<BallScript>();
				bs.Initialize();
			}
		}
		
	}
}
