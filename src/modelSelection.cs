/*
 * Lets the player pick one of three models. Each Model handler shows the ok marker beside the
 * choice, stores the face, body, hair1, eye and lip values in PlayerPrefs and sets chack. Update
 * then enables next. Next raises GameManager.Instance.levelCount, saves it as level2 for
 * modeSelection and loads scene 1.
 */
using UnityEngine;


public class modelSelection : MonoBehaviour
{
		
	public int val;
	bool chack;
	
	void Start ()
	{
		if(PlayerPrefs.GetInt("level2")==0)
		{
			PlayerPrefs.SetInt("level2",GameManager.Instance.levelCount);
		}
		
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		chack=false;
			
			
	}
	
	public void Model1()
	{
	chack=true;
	GameObject.Find("ok").transform.localPosition=new Vector3(-0.13f,2.43f,0f);
	GameObject.Find("ok").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	
		PlayerPrefs.SetInt("face",1);
		PlayerPrefs.SetInt("body",1);
		PlayerPrefs.SetInt("hair1",1);
		PlayerPrefs.SetInt("eye",1);
		// lip does not follow the model number: models 1, 2 and 3 store 6, 5 and 4.
		PlayerPrefs.SetInt("lip",6);
		
	
	}
	
	
	public void Model2()
	{
		chack=true;
		GameObject.Find("ok").transform.localPosition=new Vector3(-0.17f,-0.82f,0f);
		GameObject.Find("ok").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		
		PlayerPrefs.SetInt("face",2);
		PlayerPrefs.SetInt("body",2);
		PlayerPrefs.SetInt("hair1",2);
		PlayerPrefs.SetInt("eye",2);
		PlayerPrefs.SetInt("lip",5);

	}
	
	
	public void Model3()
	{
		chack=true;
		GameObject.Find("ok").transform.localPosition=new Vector3(-0.05f,-3.94f,0f);
		GameObject.Find("ok").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		
	
		PlayerPrefs.SetInt("face",3);

		PlayerPrefs.SetInt("body",3);

		PlayerPrefs.SetInt("hair1",3);
		PlayerPrefs.SetInt("lip",4);
		PlayerPrefs.SetInt("eye",3);
		
		
		
	}

	

	
	
	// Update is called once per frame
	void Update ()
	{
		// chack is never cleared, so next stays enabled once any model is picked. Picking again
		// only overwrites the stored keys.
		if(chack==true)
		{
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		}
		
	}
	
	void Next()
	
	{
		            DorbeVan.ShowInterstitial ();
			GameManager.Instance.levelCount++;
		PlayerPrefs.SetInt("level2",GameManager.Instance.levelCount);
		Application.LoadLevel (1);

	}
	
	void Back()
	{
		DorbeVan.ShowInterstitial ();
		
		Application.LoadLevel (0);
		
	}
	

}
