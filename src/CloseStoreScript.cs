/*
 * Hides the given store panel at once, with no fade.
 */
using UnityEngine;

public class CloseStoreScript : MonoBehaviour {

	public void closeStore(Transform storePanel)
	{
		storePanel.gameObject.SetActive(false);	
	}
}
