/*
 * Animates the title screen. Start shows a banner through DorbeVan at the bottom position,
 * disables the first three btn children and starts makingScene. The coroutine flies in the title,
 * two girl figures and three buttons, one per second with the mainmenu sound, and attaches an
 * effect component to each after it lands. It then re-enables the buttons, whose handlers are
 * Play, More and RateUs.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


public class main : MonoBehaviour
{


	void Start ()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.bottom);
		for(int i=0;i<=2;i++)
		{

				GameObject.Find("btn").transform.GetChild(i).GetComponent<tk2dButton>().enabled=false;
		}
		
		// girl2 is not tweened, so it gets its effect at once. girl1 and girl3 get theirs only
		// after their slides.
		GameObject.Find ("girl2").AddComponent<LeftArrowEffect>();
		
		StartCoroutine ("makingScene");
		
	}
	
	
	IEnumerator makingScene()
	{
		iTween.MoveTo(GameObject.Find ("Title"),iTween.Hash("x",0.0f,"y",3.71f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutElastic));
		GameObject.Find("mainmenu").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		// Each effect is added after the 1 second wait, when its elastic tween has run its full
		// time. The six steps take about six seconds in all.
		GameObject.Find("Title").AddComponent<ScaleBtnEffect>();
		
		iTween.MoveTo(GameObject.Find ("girl1"),iTween.Hash("x",1.6f,"y",-0.55f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutElastic));
		GameObject.Find("mainmenu").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("girl1").AddComponent<LeftArrowEffect>();
		
		iTween.MoveTo(GameObject.Find ("girl3"),iTween.Hash("x",-1.22f,"y",-0.8f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutElastic));
		GameObject.Find("mainmenu").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("girl3").AddComponent<LeftArrowEffect>();
		
		iTween.MoveTo(GameObject.Find ("play"),iTween.Hash("x",-2.46f,"y",-2.46f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutElastic));
		GameObject.Find("mainmenu").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("play").AddComponent<PlayButtonTween>();
		
		iTween.MoveTo(GameObject.Find ("more"),iTween.Hash("x",1.37f,"y",-4.31f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutElastic));
		GameObject.Find("mainmenu").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("more").AddComponent<PlayButtonTween>();

		iTween.MoveTo(GameObject.Find ("ratreus"),iTween.Hash("x",2.18f,"y",-4.31f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutElastic));
		GameObject.Find("mainmenu").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("ratreus").AddComponent<PlayButtonTween>();
		
		
		// Re-enables the three buttons disabled in Start, about six seconds after the scene
		// starts.
		for(int i=0;i<=2;i++)
		{
			GameObject.Find("btn").transform.GetChild(i).GetComponent<tk2dButton>().enabled=true;	
			
		}
	

		
	}
	
	public void Play()
	{
		DorbeVan.ShowInterstitial ();
		Application.LoadLevel (1);

	}
	
	/// <summary>
	/// More and RateUs open external store pages with Application.OpenURL and leave the scene as it
	/// is.
	/// </summary>
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");

	}
	
	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.samplestudio.dressup");

	}
	


}
