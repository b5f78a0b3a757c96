/*
 * Sets up the level picker. For each of levels 2 to 5, a PlayerPrefs key that reads 0 is seeded
 * from the matching GameManager counter. A stored value of at least 1 enables that level's button
 * and makes its l2 to l5 sprite transparent. Level1 to Level5 load build scenes 2 to 6, each after
 * DorbeVan.ShowUnityAd, and Back loads scene 0.
 */
using UnityEngine;


public class modeSelection : MonoBehaviour
{


	void Start ()
	{
		// GetInt returns 0 for a missing key, so a first run and a stored 0 look the same. For
		// example, if levelCount is 1 the key becomes 1 and the level2 button unlocks at once.
		if(PlayerPrefs.GetInt("level2")==0)
		{
			PlayerPrefs.SetInt("level2",GameManager.Instance.levelCount);
		}
		
		if(PlayerPrefs.GetInt("level2")>=1)
		{

			GameObject.Find("level2").GetComponent<tk2dButton>().enabled=true;	
			GameObject.Find("l2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}	
		
		if(PlayerPrefs.GetInt("level3")==0)
		{
			PlayerPrefs.SetInt("level3",GameManager.Instance.levelthree);
		}
		
		if(PlayerPrefs.GetInt("level3")>=1)
		{
			GameObject.Find("level3").GetComponent<tk2dButton>().enabled=true;	
			GameObject.Find("l3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}	
		
		if(PlayerPrefs.GetInt("level4")==0)
		{
			PlayerPrefs.SetInt("level4",GameManager.Instance.levelfoure);
		}
		
		if(PlayerPrefs.GetInt("level4")>=1)
		{
			GameObject.Find("level4").GetComponent<tk2dButton>().enabled=true;	
			GameObject.Find("l4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}

		if(PlayerPrefs.GetInt("level5")==0)
		{
			PlayerPrefs.SetInt("level5",GameManager.Instance.levelfive);
		}
		
		if(PlayerPrefs.GetInt("level5")>=1)
		{
			GameObject.Find("level5").GetComponent<tk2dButton>().enabled=true;	
			GameObject.Find("l5").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}	

		
				
	}
	
	
	public void Back()
	{

		DorbeVan.ShowInterstitial ();
		Application.LoadLevel (0);
		
	}

	public void Level1()

	{
		DorbeVan.ShowUnityAd ();
		Application.LoadLevel (2);

	}
	
	public void Level2()
	{
		DorbeVan.ShowUnityAd ();
		Application.LoadLevel (3);

	}
	
	public void Level3()
	{
		DorbeVan.ShowUnityAd ();
		Application.LoadLevel (4);

	}
	
	public void Level4()
	{
		DorbeVan.ShowUnityAd ();
		Application.LoadLevel (5);

	}
	
	
	public void Level5()
	{
		DorbeVan.ShowUnityAd ();
		Application.LoadLevel (6);

	}
	


}
