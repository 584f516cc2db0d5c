/*
 * Builds the store list at startup. Start marks each pallet as purchased when PlayerPrefs holds a
 * non-empty string under its ID, and as in use when its index matches the saved "currentPallet".
 * createStore then instantiates one store item per pallet and pushes colors, name and state into
 * the item's children and its StoreSelectionScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateStoreScript : MonoBehaviour {

	[SerializeField] private Transform content;
	[SerializeField] private Transform storeItem;
	/// <summary>
	/// These are parallel arrays indexed by pallet number, so each needs at least NumOfPallets
	/// entries for the loops below to stay in range.
	/// </summary>
	[SerializeField] private string[] palletNames;
	[SerializeField] private string[] IDs;
	[SerializeField] private bool[] isBeingUsed;
	[SerializeField] private bool[] wasPurchased;
	[SerializeField] private int[] scoreLimits;
	private int numOfbuttons;
	
	// Use this for initialization
	void Start () {
		// The pallet count comes from ColorArrays on the main camera and bounds both loops.
		numOfbuttons = Camera.main.GetComponent<ColorArrays>().NumOfPallets;
		
		//Check all the buttons and make them unlocked if the user purchased any before
		for(int i =0; i< numOfbuttons; i++)
		{
			if(PlayerPrefs.GetString(IDs[i])!=null && PlayerPrefs.GetString(IDs[i]) != string.Empty)
			{
				//he purchased this item
				wasPurchased[i] = true;
			}
			
			// GetInt returns 0 for a missing key, so pallet 0 counts as in use on a first run.
			if(PlayerPrefs.GetInt("currentPallet")==i)
			{
				isBeingUsed[i]=true;
				
			}
		}
		//now create the store and add all the store items
		createStore();

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void createStore()
	{
		for(int i =0; i< numOfbuttons; i++)
		{
			// Item i is placed at y = -300*(i+1), so the third item (i=2) sits at -900. Passing
			// false to SetParent keeps these values as local coordinates under content.
			Transform storeItemtf = Instantiate(storeItem, new Vector3(35,-300*(i+1),0), Quaternion.identity);
			storeItemtf.SetParent(content, false);
			changeStoreItem(storeItemtf,Camera.main.GetComponent<ColorArrays>().getPallet(i),palletNames[i],isBeingUsed[i],wasPurchased[i],scoreLimits[i],IDs[i], i);				
		}
	}
	
	//send the colors to the store items so that they can change the colors within
	void changeStoreItem(Transform storeItem, Color[] pallet, string palletName, bool isBeingUsed, bool wasPurchased, int scoreLimit, string ID, int palletNumber)
	{
		int childs = storeItem.childCount;
		
		storeItem.GetComponent<StoreSelectionScript>().WasPurchased = wasPurchased;
		storeItem.GetComponent<StoreSelectionScript>().IsBeingUsed = isBeingUsed;
		storeItem.GetComponent<StoreSelectionScript>().ID = ID;
		storeItem.GetComponent<StoreSelectionScript>().ScoreLimit=scoreLimit;
		storeItem.GetComponent<StoreSelectionScript>().PalletNumber = palletNumber;
		
		// Children are matched by tag. A "color" child takes pallet[i], where i is the child's
		// index among all siblings, so the order of the children decides which pallet entry each
		// swatch shows.
		for (int i = 0; i< childs; i++)
		{
			Transform t = storeItem.GetChild(i);
			if(t.tag == "color")
			{
				t.GetComponent<Image>().color = pallet[i];
			}
			else if(t.tag=="palletName")
			{
				t.GetComponent<Text>().text=palletName;	
			}
			else if(t.tag =="useText")
			{
				if(isBeingUsed)
				{
					t.GetComponent<Text>().text = "currently i n use";
					t.GetComponent<Text>().color = new Color(26/255.0f,188/255.0f, 156/255.0f);
				}	
				else if(wasPurchased)
				{
					t.GetComponent<Text>().text = "tap to use";
					t.GetComponent<Text>().color = new Color(181/255.0f,166/255.0f, 0.0f);
				}
				else
				{
					t.GetComponent<Text>().text = "go over "+scoreLimit;
				}
			}
			else if(t.tag =="disableOverlay")
			{
				// The overlay covers only items that are not yet unlocked.
				if(!wasPurchased)
				{
					t.gameObject.SetActive(true);
				}
				else
				{
					t.gameObject.SetActive(false);	
				}
			}
		}
	}
}
