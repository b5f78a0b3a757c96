/*
 * Runs a spa scene as a fixed chain of steps. Start loads the saved body, face, hair and eye
 * choices into sprites and starts makingScene, which slides the first tools in and gives support a
 * Drag component. Each public step method removes Drag from the current tool. Its coroutine then
 * tweens that tool back, pauses its iTween and adds Drag to the next tool: support, shower, towel,
 * both lemon slices, pimple tool, mask, second shower and second towel. The last step shows the
 * next button. Separately, Hbtn toggles the hair rack, and the B1 to B6 picks set a hair sprite
 * and hide the rack through hirCol.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class spa : MonoBehaviour {
	private bool racShown;

	// Use this for initialization
	void Start () {
		// racShown tracks whether the hair rack is shown; Hbtn toggles it and hirCol resets it to
		// false after a pick.
		racShown=false;
		// Makes hair1 fully opaque at start; hairSwap later hides it and shows the hair object
		// once a style is picked.
		GameObject.Find("hair1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		// Every object named through GameObject.Find must exist and be active when this runs,
		// because Find returns null otherwise and the chained call throws.
		GameObject.Find("support").AddComponent<ScaleBtnEffect>();
		GameObject.Find("shawer").AddComponent<ScaleBtnEffect>();
		GameObject.Find("towal").AddComponent<ScaleBtnEffect>();
		GameObject.Find("leman1").AddComponent<ScaleBtnEffect>();
		GameObject.Find("leman2").AddComponent<ScaleBtnEffect>();
		GameObject.Find("pimpleRomovel").AddComponent<ScaleBtnEffect>();
		GameObject.Find("mask_tool").AddComponent<ScaleBtnEffect>();
		GameObject.Find("shawer1").AddComponent<ScaleBtnEffect>();
		GameObject.Find("towal1").AddComponent<ScaleBtnEffect>();
		// The next button starts disabled and transparent; only towal1back, at the end of the
		// chain, turns both back on.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		// PlayerPrefs.GetInt returns 0 for a key never saved, so 0 counts as unset and is replaced
		// by 1 and written back; a saved 3 gives sprite "body (3)", an unset key gives "body (1)".
		if(PlayerPrefs.GetInt("body")==0)
		{
			PlayerPrefs.SetInt("body",1);
		}
		GameObject.Find("body").GetComponent<tk2dSprite>().SetSprite("body ("+PlayerPrefs.GetInt("body")+")");
		
		if(PlayerPrefs.GetInt("face")==0)
		{
			PlayerPrefs.SetInt("face",1);
		}
		GameObject.Find("face").GetComponent<tk2dSprite>().SetSprite("face ("+PlayerPrefs.GetInt("face")+")");
		
		if(PlayerPrefs.GetInt("hair1")==0)
		{
			PlayerPrefs.SetInt("hair1",1);
		}
		// Hair and eye sprite names have no space or brackets: a saved hair1 of 2 selects "hair2".
		GameObject.Find("hair1").GetComponent<tk2dSprite>().SetSprite("hair"+PlayerPrefs.GetInt("hair1"));
		
		if(PlayerPrefs.GetInt("eye")==0)
		{
			PlayerPrefs.SetInt("eye",1);
		}
		GameObject.Find("closeEye").GetComponent<tk2dSprite>().SetSprite("eye"+PlayerPrefs.GetInt("eye"));

		// Hides the first three children of face (indexes 0, 1 and 2); face needs at least three
		// children or GetChild throws.
		for( int i=0; i<=2; i++)
		{
			GameObject.Find("face").transform.GetChild(i).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}

		// String-based StartCoroutine looks up the coroutine by its exact, case-sensitive name, so
		// renaming any coroutine started this way breaks the chain at runtime, not at compile
		// time.
		StartCoroutine("makingScene");
		// closeEye and mask_tool start invisible and the mask button starts off; lemanwork shows
		// closeEye, Mask shows the mask tool, and pimback enables the button.
		GameObject.Find("closeEye").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("mask_tool").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("mask_support").GetComponent<tk2dButton>().enabled=false;
	}
	/// <summary>
	/// Hides hair1 and shows hair, so the style set on hair replaces the saved one on screen.
	/// </summary>
	void hairSwap()
	{
		GameObject.Find("hair1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("hair").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	}
	private IEnumerator makingScene()
	{
		// Moves the hair button over 1 second; the two waits then hold everything for 2 seconds in
		// total before the tool row comes in.
		iTween.MoveTo(GameObject.Find("Hbtn"),iTween.Hash("x",2.2f,"y",-1.36f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		yield return new WaitForSeconds(1f);
		
		// Pauses any iTween on each tool before the row slides in; each one is resumed again at
		// its own step in the chain.
		iTween.Pause(GameObject.Find("support"));
		iTween.Pause(GameObject.Find("shawer"));
		iTween.Pause(GameObject.Find("towal"));
		iTween.Pause(GameObject.Find("leman1"));
		iTween.Pause(GameObject.Find("leman2"));
		iTween.Pause(GameObject.Find("pimpleRomovel"));
		iTween.Pause(GameObject.Find("mask_tool"));
		iTween.Pause(GameObject.Find("shawer1"));
		iTween.Pause(GameObject.Find("towal1"));
		// These targets are where the tools rest, and the later return tweens send each tool back
		// to the same point, e.g. shawer to (-0.65, -3.64).
		iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",-2.36f,"y",-3.95f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("shawer"),iTween.Hash("x",-0.65f,"y",-3.64f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("towal"),iTween.Hash("x",0.85f,"y",-3.75f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("cucamber_support"),iTween.Hash("x",2.43f,"y",-3.86f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		// Waits 4 seconds, 1 more than the 3-second slide, so support becomes draggable only after
		// the row has settled.
		yield return new WaitForSeconds(4f);
		GameObject.Find("support").AddComponent<Drag>();
		iTween.Resume(GameObject.Find("support"));
	}
	public void soapBack()
	{
		// Disabling first stops Drag from running for the rest of this frame, because Destroy only
		// removes the component at the end of the frame.
		GameObject.Find("support").GetComponent<Drag>().enabled=false;
		Destroy(GameObject.Find("support").GetComponent<Drag>());
		// The string must match the coroutine's case, Soapback, not this method's name.
		StartCoroutine("Soapback");
		iTween.Resume(GameObject.Find("shawer"));
	}
	private IEnumerator Soapback()
	{
		// Tweens support back to its local start (0, 0.41) over 1 second; the shower gets Drag
		// only after this finishes.
		iTween.MoveTo(GameObject.Find("support"),iTween.Hash("x",0.0f,"y",0.41f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("shawer").AddComponent<Drag>();
		
		iTween.Pause(GameObject.Find("support"));
		
	}
	//ShawerBack
	public void Shawerback()
	{
		GameObject.Find("shawer").GetComponent<Drag>().enabled=false;
		Destroy(GameObject.Find("shawer").GetComponent<Drag>());
		StartCoroutine("shawerback");
		iTween.Resume(GameObject.Find("towal"));
	}
	private IEnumerator shawerback()
	{
		iTween.MoveTo(GameObject.Find("shawer"),iTween.Hash("x",-0.65f,"y",-3.64f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);

		// Stops the grid sound and the wp1 particles once the shower has returned.
		GameObject.Find("grid").GetComponent<AudioSource>().Stop();
		GameObject.Find("wp1").GetComponent<ParticleSystem>().Stop();

		iTween.Pause(GameObject.Find("shawer"));
		GameObject.Find("towal").AddComponent<Drag>();
	}
	public void Towalback()
	{	
		GameObject.Find("towal").GetComponent<Drag>().enabled=false;
		Destroy(GameObject.Find("towal").GetComponent<Drag>());
		StartCoroutine("towalback");
		iTween.Resume(GameObject.Find("leman1"));
	}
	private IEnumerator towalback()
	{
		iTween.MoveTo(GameObject.Find("towal"),iTween.Hash("x",0.85f,"y",-3.75f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Swaps the towel to the "grid items (1)" sprite after it returns; towal1back does the
		// same for the second towel.
		GameObject.Find("towal").GetComponent<tk2dSprite>().SetSprite("grid items (1)");
		iTween.Pause(GameObject.Find("towal"));
		GameObject.Find("leman1").AddComponent<Drag>();
		// Plays effect1 one second after this step; pimback and towal1back do the same.
		Invoke("particle",1f);
	}
	//Leman 
	public void Leman1Work()
	{
		Destroy(GameObject.Find("leman1").GetComponent<Drag>());
		StartCoroutine("lemanwork");
		iTween.Resume(GameObject.Find("leman2"));
		// leman2 gets Drag here directly rather than from a coroutine, so it can be dragged while
		// lemanwork is still running.
		GameObject.Find("leman2").AddComponent<Drag>();
	}
	private IEnumerator lemanwork()
	{
		// Swaps the eyelashes for the closed-eye sprite.
		GameObject.Find("eyelashes").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("closeEye").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.Pause(GameObject.Find("leman1"));
		// Reparenting under spa keeps the world position, so the localPosition set after the wait,
		// (-0.83, 1.5), is in spa's space.
		GameObject.Find("leman1").transform.parent=GameObject.Find("spa").transform;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("leman1").transform.localPosition=new Vector3(-0.83f, 1.5f, 0f);
	}
	public void Leman2Work()
	{
		GameObject.Find("leman2").GetComponent<Drag>().enabled=false;
		Destroy(GameObject.Find("leman2").GetComponent<Drag>());
		StartCoroutine("leman2work");
	}
	private IEnumerator leman2work()
	{
		GameObject.Find("leman2").transform.parent=GameObject.Find("spa").transform;
		yield return new WaitForSeconds(0.1f);
		iTween.Pause(GameObject.Find("leman2"));
		GameObject.Find("leman2").transform.localPosition=new Vector3(0.27f, 1.5f, 0f);
		// Chains straight into passover once leman2 is placed at (0.27, 1.5).
		StartCoroutine("passover");
	}
	private IEnumerator passover()
	{
		// The first four tools slide left to x -10.38 through -4.38 while the second row moves in
		// to x -1.75 through 2.46, all over 3 seconds; later return tweens reuse these second-row
		// x values.
		iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",-10.38f,"y",-3.82f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("shawer"),iTween.Hash("x",-8.38f,"y",-3.7f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("towal"),iTween.Hash("x",-6.38f,"y",-3.77f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("cucamber_support"),iTween.Hash("x",-4.38f,"y",-3.7f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("pimpleRomovel"),iTween.Hash("x",-1.75f,"y",-3.7f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("mask_support"),iTween.Hash("x",-0.73f,"y",-3.64f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("shawer1"),iTween.Hash("x",0.88f,"y",-3.75f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("towal1"),iTween.Hash("x",2.46f,"y",-3.86f,"islocal",true,"time",3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);

		// After the 3-second slide, the pimple tool is resumed and made draggable.
		iTween.Resume(GameObject.Find("pimpleRomovel"));
		GameObject.Find("pimpleRomovel").AddComponent<Drag>();
	}
	public void PimTollBack()
	{
		Destroy(GameObject.Find("pimpleRomovel").GetComponent<Drag>());
		StartCoroutine("pimback");
		iTween.Resume(GameObject.Find("mask_tool"));
	}
	private IEnumerator pimback()
	{
		iTween.MoveTo(GameObject.Find("pimpleRomovel"),iTween.Hash("x",-1.75f,"y",-3.7f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		
		iTween.Pause(GameObject.Find("pimpleRomovel"));
		// Enables mask_support's button; Mask, not a coroutine, gives mask_tool its Drag.
		GameObject.Find("mask_support").GetComponent<tk2dButton>().enabled=true;
		Invoke("particle",1f);
	}
	public void Mask()
	{
		GameObject.Find("mask_tool").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		// A second press adds no second Drag, which would run MaskTool again.
		if(GameObject.Find("mask_tool").GetComponent<Drag>()==null)
		{
			GameObject.Find("mask_tool").AddComponent<Drag>();
		}
	}
	public void MaskTool()
	{
		// Turns the mask button off again, so Mask cannot give the tool a new Drag while it
		// returns.
		GameObject.Find("mask_support").GetComponent<tk2dButton>().enabled=false;
		Destroy(GameObject.Find("mask_tool").GetComponent<Drag>());
		StartCoroutine("masktool");
		iTween.Resume(GameObject.Find("shawer1"));
	}
	private IEnumerator masktool()
	{
		// Returns the mask tool to mask_support's slot (-0.73, -3.64), then hides it again.
		iTween.MoveTo(GameObject.Find("mask_tool"),iTween.Hash("x",-0.73f,"y",-3.64f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.Pause(GameObject.Find("mask_tool"));
		GameObject.Find("mask_tool").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		
		GameObject.Find("shawer1").AddComponent<Drag>();
	}
	//Shawer1 back
	public void Shawer1back()
	{
		GameObject.Find("shawer1").GetComponent<Drag>().enabled=false;
		Destroy(GameObject.Find("shawer1").GetComponent<Drag>());
		StartCoroutine("shawer1back");
		// The grid sound stops at once here, while wp2 stops only after both tween stages, 2
		// seconds later.
		GameObject.Find("grid").GetComponent<AudioSource>().Stop();
		iTween.Resume(GameObject.Find("towal1"));
	}
	private IEnumerator shawer1back()
	{
		// Drops both lemon slices to y -5.38 first, and then the shower returns: two 1-second
		// stages in sequence.
		iTween.MoveTo(GameObject.Find("leman1"),iTween.Hash("x",-0.83f,"y",-5.38f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("leman2"),iTween.Hash("x",0.27f,"y",-5.38f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("shawer1"),iTween.Hash("x",0.88f,"y",-3.75f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.Pause(GameObject.Find("shawer1"));
		GameObject.Find("wp2").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("towal1").AddComponent<Drag>();
	}
	public void Towal1back()
	{
		GameObject.Find("towal1").GetComponent<Drag>().enabled=false;
		Destroy(GameObject.Find("towal1").GetComponent<Drag>());
		StartCoroutine("towal1back");
	}
	private IEnumerator towal1back()
	{
		iTween.MoveTo(GameObject.Find("towal1"),iTween.Hash("x",2.46f,"y",-3.88f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("towal1").GetComponent<tk2dSprite>().SetSprite("grid items (1)");
		iTween.Pause(GameObject.Find("towal1"));
		// Last step of the chain: the next button is enabled and made visible.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		Invoke("particle",1f);
	}
	//Next1
	void Next1()
	{
		DorbeVan.ShowInterstitial();
		// Increments the shared levelthree count and saves it under "level3" before loading build
		// index 1, so a count of 4 is stored as 5.
		GameManager.Instance.levelthree++;
		PlayerPrefs.SetInt("level3",GameManager.Instance.levelthree);
		Application.LoadLevel(1);
	}
	//Back1
	void Back1()
	{
		DorbeVan.ShowInterstitial();

		// Loads build index 2 without touching the saved level count.
		Application.LoadLevel(2);
	}
	//Allbtns
	//	Hbtn

	public void Hbtn()
	{
		// racShown flips on every press: when false, racCome starts and the flag becomes true;
		// when true, racback starts and the flag becomes false.
		if(racShown == false)
		{
			StartCoroutine("racCome");
			racShown = true;
		}
		else if(racShown == true)
		{
			StartCoroutine("racback");
			racShown = false;
		}
	}

	private IEnumerator racCome()
	{
		// The shown rack sits at local x -50 and the hidden rack at x -207, both at y 300; hirCol
		// instead snaps it to (-200, 100.99).
		iTween.MoveTo(GameObject.Find("hairRac"),iTween.Hash("x",-50f,"y",300f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
	}

	private IEnumerator racback()
	{
		iTween.MoveTo(GameObject.Find("hairRac"),iTween.Hash("x",-207f,"y",300f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
	}
	/// <summary>
	/// Each pick sets a different sprite on hair, from B1 "H (7)" down to B6 "H (2)", and then
	/// calls hirCol. B3 calls hirCol first, with the same visible result, because hirCol only
	/// changes colours and the rack.
	/// </summary>
	public void B1()
	{
		GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite("H (7)");
		hirCol();
	}	
	public void B2()
	{	
		GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite("H (6)");
		hirCol();
	}	
	public void B3()
	{
		hirCol();
		GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite("H (5)");
	}	
	public void B4()
	{
		GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite("H (4)");
		hirCol();
	}	
	public void B5()
	{
		GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite("H (3)");
		hirCol();
	}
	public void B6()
	{
		GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite("H (2)");
		hirCol();
	}
	
	
	public void hirCol()
	{
		hairSwap();
		// Plays the Hbtn AudioSource as the sound for a pick.
		GameObject.Find("Hbtn").GetComponent<AudioSource>().Play();
		racShown = false;
		GameObject.Find("effect1").GetComponent<ParticleSystem>().Play();
		// Stops a rack tween that is still running and snaps the rack away, and racShown was already
		// reset so the next Hbtn press brings it back in.
		iTween.Stop(GameObject.Find("hairRac"));
		GameObject.Find("hairRac").transform.localPosition=new Vector3(-200f,100.99f,0f);
	}
	/// <summary>
	/// Invoke calls particle by its name as a string, so renaming this method breaks those delayed
	/// bursts at runtime.
	/// </summary>
	public void particle()
	{
		GameObject.Find("effect1").GetComponent<ParticleSystem>().Play();
	}

}
