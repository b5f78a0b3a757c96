/*
 * Runs one dress-up scene with four item racks: dresses, shoes, necklaces and make-up. Start locks
 * the rack buttons and hides the next button, then the MakingDressScene coroutine slides the rack
 * buttons in one per second and unlocks them. Each rack button brings its rack forward and moves
 * the effect1 particle object. Each item handler plays that effect and a sound, swaps one sprite
 * on the model and sets its rack's flag. Update polls the four flags and reveals next once all are
 * set, and Next4 saves progress under the level5 key before loading scene 1.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


public class dressing : MonoBehaviour
{
	/// <summary>
	/// One flag per rack: dress, shoes, necklace, make-up. Each is set by any of that
	/// rack's twelve handlers and never cleared within the scene.
	/// </summary>
	bool dressPicked;
	bool shoePicked;
	bool nacklessPicked;
	bool mikePicked;

	
	
	/// <summary>
	/// All lookups in this class go by object name through GameObject.Find, which returns null for
	/// a missing name, so renaming a scene object makes the matching line throw a
	/// NullReferenceException.
	/// </summary>
	void Start ()
	{
		dressPicked=false;
		shoePicked=false;
		nacklessPicked=false;
		mikePicked=false;
		
		// Disables the first four children of btn (indices 0 to 3) until MakingDressScene turns
		// them back on; GetChild throws if btn has fewer than four children.
		for(int i=0;i<=3;i++)
		{
			GameObject.Find("btn").transform.GetChild(i).GetComponent<tk2dButton>().enabled=false;
		}
		// Started by its string name, so StopCoroutine("MakingDressScene") can also stop it. Start
		// does not wait for it: the next two lines run before the first tween has moved.
		StartCoroutine ("MakingDressScene");
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		// Alpha 0 makes the next button invisible as well as disabled; Update restores alpha 1
		// when it unlocks.
		GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
	}
	
	
	/// <summary>
	/// Slides the four rack buttons into a column at local x 2.42, one per second, with y stepping
	/// down through 1.85, 0.36, -0.88 and -2.37. The bg sound plays at the start of each slide.
	/// </summary>
	IEnumerator MakingDressScene()
	{
		iTween.MoveTo(GameObject.Find ("maikbtn"),iTween.Hash("x",2.42f,"y",1.85f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("bg").GetComponent<AudioSource>().Play();

		// Each wait equals the 1 second tween time, so every slide starts as the previous one
		// lands.
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find ("dreebtn"),iTween.Hash("x",2.42f,"y",0.36f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("bg").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find ("shoebtn"),iTween.Hash("x",2.42f,"y",-0.88f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("bg").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find ("niklesbtn"),iTween.Hash("x",2.42f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("bg").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);
		
			
		// Runs after the fourth wait, about four seconds after Start, and re-enables the same four
		// btn children that Start disabled.
		for(int i=0;i<=3;i++)
		{
			GameObject.Find("btn").transform.GetChild(i).GetComponent<tk2dButton>().enabled=true;	
			
		}
	

		

		
		
	}

	
	/// <summary>
	/// Every rack button follows one pattern: effect1 moves to a spot fixed for that button, the
	/// chosen rack goes to x -180 and the other three go to x -380, so exactly one rack sits at
	/// -180. Here mackRac is chosen and effect1 goes to (-1.45, 1.97).
	/// </summary>
	public void MaikBtn()
	{
		// particleAndSound plays effect1 wherever the last rack button left it, so an item's burst
		// appears at the spot of the rack button pressed before it.
		GameObject.Find ("effect1").transform.localPosition=new Vector3(-1.45f,1.97f,0f);

		GameObject.Find ("dressRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("nackRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("mackRac").transform.localPosition=new Vector3(-180f,1.53f,0f);
		GameObject.Find ("shoeRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
	}

	/// <summary>
	/// Chooses dressRac, with effect1 at (-0.04, 1.41).
	/// </summary>
	public void DressBtn()		
	{
		GameObject.Find ("effect1").transform.localPosition=new Vector3(-0.04f,1.41f,0f);

		GameObject.Find ("dressRac").transform.localPosition=new Vector3(-180f,1.53f,0f);
		GameObject.Find ("nackRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("mackRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("shoeRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
	}
	
	/// <summary>
	/// Chooses shoeRac, with effect1 at (-0.04, -3.44).
	/// </summary>
	public void ShoeBtn()
	{
		GameObject.Find ("effect1").transform.localPosition=new Vector3(-0.04f,-3.44f,0f);

		GameObject.Find ("dressRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("nackRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("mackRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("shoeRac").transform.localPosition=new Vector3(-180f,1.53f,0f);
	}
	
	/// <summary>
	/// Chooses nackRac, with effect1 at (-0.04, 2.19).
	/// </summary>
	public void NakBtn()
	{
		GameObject.Find ("effect1").transform.localPosition=new Vector3(-0.04f,2.19f,0f);

		GameObject.Find ("dressRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("nackRac").transform.localPosition=new Vector3(-180f,1.53f,0f);
		GameObject.Find ("mackRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
		GameObject.Find ("shoeRac").transform.localPosition=new Vector3(-380f,1.53f,0f);
	}
	
	
	
	/// <summary>
	/// All 48 item handlers call this. It plays the effect1 particle system and the AudioSource on
	/// the shoe object. S1 to S12 also change the sprite on that same object, so it must carry both
	/// components.
	/// </summary>
	void particleAndSound()
		
	{
		GameObject.Find ("effect1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("shoe").GetComponent<AudioSource>().Play();
	}

	
	/// <summary>
	/// Dress handlers D1 to D12 differ only in the sprite name. Each must set dressPicked, or the next
	/// button never unlocks.
	/// </summary>
	public void D1()
	{
		// Picking again within a rack only swaps the sprite, and the flag stays true, so choices
		// can still change after next unlocks.
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (1)");
	}
	
	public void D2()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (2)");
	}
	
	public void D3()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (3)");
	}
	
	public void D4()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (4)");
	}
	
	public void D5()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (5)");
	}
	
	public void D6()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (6)");
	}
	
	public void D7()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (7)");
	}
	
	public void D8()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (8)");
	}
	
	public void D9()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (9)");
	}
	
	public void D10()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (10)");
	}

	public void D11()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (11)");
	}
	
	public void D12()
	{
		particleAndSound();
		dressPicked=true;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("dress (12)");
	}




	/// <summary>
	/// Shoe handlers S1 to S12; each sets shoePicked.
	/// </summary>
	public void S1()	
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (1)");
	}
	
	public void S2()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (2)");
	}
	
	public void S3()		
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (3)");
	}
	
	public void S4()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (4)");
	}
	
	public void S5()		
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (5)");
	}
	
	public void S6()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (6)");
	}
	
	public void S7()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (7)");
	}
	
	public void S8()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (8)");
	}
	
	public void S9()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (9)");
	}
	
	public void S10()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (10)");
	}
	
	public void S11()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (11)");
	}
	
	public void S12()
	{
		particleAndSound();
		shoePicked=true;
		GameObject.Find("shoe").GetComponent<tk2dSprite>().SetSprite("shoes (12)");
	}




	/// <summary>
	/// Necklace handlers N1 to N12; each sets nacklessPicked. The object and sprite names are spelt as the
	/// scene and collection use them.
	/// </summary>
	public void N1()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (1)");
	}
	
	public void N2()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (2)");
	}
	
	public void N3()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (3)");
	}
	
	public void N4()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (4)");
	}
	
	public void N5()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (5)");
	}
	
	public void N6()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (6)");
	}
	
	public void N7()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (7)");
	}
	
	public void N8()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (8)");
	}
	
	public void N9()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (9)");
	}
	
	public void N10()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (10)");
	}
	
	public void N11()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (11)");
	}
	
	public void N12()
	{
		particleAndSound();
		nacklessPicked=true;
		GameObject.Find("nackless").GetComponent<tk2dSprite>().SetSprite("nacklace (12)");
	}

	/// <summary>
	/// Make-up handlers M1 to M12; each sets mikePicked and swaps the sprite on the "mike" object.
	/// </summary>
	public void M1()
	{
		particleAndSound();
		mikePicked=true;
		// The object is named mike but its sprites are named mix (n). Both names must match the
		// scene and the sprite collection as written.
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (1)");
	}
	
	public void M2()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (2)");
	}
	
	public void M3()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (3)");
	}
	
	public void M4()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (4)");
	}
	
	public void M5()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (5)");
	}
	
	public void M6()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (6)");
	}
	
	public void M7()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (7)");
	}
	
	public void M8()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (8)");
	}
	
	public void M9()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (9)");
	}
	
	public void M10()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (10)");
	}
	
	public void M11()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (11)");
	}
	
	public void M12()
	{
		particleAndSound();
		mikePicked=true;
		GameObject.Find("mike").GetComponent<tk2dSprite>().SetSprite("mix (12)");
	}
	
	
	/// <summary>
	/// Adds one to GameManager.Instance.levelfive and writes it to the level5 key. modeSelection
	/// reads that key and unlocks its level5 button when the value is at least 1. Each finish adds
	/// one more, but modeSelection checks only for 1 or above.
	/// </summary>
	void Next4()
	
	{
		DorbeVan.ShowInterstitial ();
		GameManager.Instance.levelfive++;
		PlayerPrefs.SetInt("level5",GameManager.Instance.levelfive);
		// Loads build index 1, the same target as Back4 and main.Play.
		Application.LoadLevel (1);

	}
	
	/// <summary>
	/// Leaves without touching level5, so backing out never counts as finishing the level.
	/// </summary>
	void Back4()
	{
		DorbeVan.ShowInterstitial ();
		Application.LoadLevel (1);

	}

	// Update is called once per frame
	void Update ()
	{
		// Polled every frame. Nothing after Start clears the flags, so once all four are true the
		// button is re-enabled and made opaque again on every later frame.
		if(dressPicked&&shoePicked&&nacklessPicked&&mikePicked)
			{

				GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);

			}
	}
}
