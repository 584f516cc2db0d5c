/*
 * Shows and hides a UI panel by fading its CanvasGroup alpha in coroutines. Fade-in turns input on
 * before the alpha climbs, and fade-out turns input off before the panel is deactivated.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ActivateStore : MonoBehaviour {
	
	[SerializeField] private Transform storePanel;
	
	public void OpenStore()
	{
		FadeIn(storePanel);
	}
	
	public void FadeIn(Transform t)
	{
		// Stops any fade still running on this component, so an unfinished fade-out cannot
		// deactivate the panel after it has been reopened.
		StopAllCoroutines();
		StartCoroutine(FadeInCR(t));	
	}

	IEnumerator FadeInCR(Transform t)
	{
		t.gameObject.SetActive(true);
		CanvasGroup cg = t.GetComponent<CanvasGroup>();
		cg.interactable=true;
		cg.blocksRaycasts = true;
		while(cg.alpha<1)
		{
			cg.alpha+=5*Time.deltaTime;
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	public void FadeOut(Transform t)
	{
		StopAllCoroutines();
		StartCoroutine(FadeOutCR(t));	
	}

	IEnumerator FadeOutCR(Transform t)
	{
		CanvasGroup cg = t.GetComponent<CanvasGroup>();
		cg.interactable = false;
		cg.blocksRaycasts = false;
		while(cg.alpha>0)
		{
			cg.alpha-=5*Time.deltaTime;
			yield return new WaitForSeconds(0.01f);
		}
		t.gameObject.SetActive(false);
	}
}
