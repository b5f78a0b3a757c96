/*
 * Runs a makeover screen in which the player picks lens, blush, lipstick and eye shadow styles for
 * a character whose body, face, hair and eye sprites are restored from PlayerPrefs. Start resets
 * the four pick flags, hides the blush layer, the closed-eye sprite and the next button, then
 * starts a coroutine that slides the four category buttons in. Category buttons move one picker
 * panel to the visible spot (401, -36) and park the others at (165, 382). Picker methods set a
 * sprite and latch a flag, which Update checks every frame. Next2 records progress and loads scene
 * 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makeover screen: four flags (lens, blush, lipstick and eye shadow picked) gate the next
/// button, which Update enables once all four are true.
/// </summary>
public class salon : MonoBehaviour
{
	private void Start()
	{
		// Start is the only place that resets these flags and bcount, so the picks latch for as
		// long as this object lives.
		this.bcount = 0;
		this.lensPicked = false;
		this.blushPicked = false;
		this.lipPicked = false;
		this.eyeShaderPicked = false;
		// Both components are added at runtime rather than in the scene. Start runs once per
		// object, so each is added once.
		GameObject.Find("Bbrash").AddComponent<Drag>();
		GameObject.Find("Bbrash").AddComponent<ScaleBtnEffect>();
		// An alpha of 0 hides the blush layer. Only BlashesBtn raises the alpha to 0.5, and it
		// does so on its second or later press.
		GameObject.Find("blashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 is treated as unset and replaced
		// with 1. For example, on first launch "body" reads 0, 1 is stored, and the sprite becomes
		// "body (1)".
		if (PlayerPrefs.GetInt("body") == 0)
		{
			PlayerPrefs.SetInt("body", 1);
		}
		GameObject.Find("body").GetComponent<tk2dSprite>().SetSprite("body (" + PlayerPrefs.GetInt("body") + ")");
		if (PlayerPrefs.GetInt("face") == 0)
		{
			PlayerPrefs.SetInt("face", 1);
		}
		GameObject.Find("face").GetComponent<tk2dSprite>().SetSprite("face (" + PlayerPrefs.GetInt("face") + ")");
		if (PlayerPrefs.GetInt("hair1") == 0)
		{
			PlayerPrefs.SetInt("hair1", 1);
		}
		// The key is "hair1", but the sprite name is "hair" plus the number with no space or
		// parentheses. A stored 3 gives "hair3".
		GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite("hair" + PlayerPrefs.GetInt("hair1"));
		if (PlayerPrefs.GetInt("eye") == 0)
		{
			PlayerPrefs.SetInt("eye", 1);
		}
		// The closed-eye sprite is set to the saved eye style but stays transparent. Nothing shown
		// here makes it visible.
		GameObject.Find("closeEye").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("closeEye").GetComponent<tk2dSprite>().SetSprite("eye" + PlayerPrefs.GetInt("eye"));
		// The next button starts disabled and invisible. Update turns both back on once every pick
		// flag is set.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		// The coroutine is started by its string name, so renaming the making method requires
		// changing this string too.
		base.StartCoroutine("making");
	}

	/// <summary>
	/// Tweens the four category buttons to a column at local x 2.4 over 1 second, plays the bg
	/// audio at the same time, then waits 1 second. Nothing follows the wait, so the coroutine
	/// simply ends.
	/// </summary>
	private IEnumerator making()
	{
		iTween.MoveTo(GameObject.Find("eyebtn"), iTween.Hash("x", 2.4f, "y", 1.55f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("blasbtn"), iTween.Hash("x", 2.4f, "y", 0.31f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lipbtn"), iTween.Hash("x", 2.4f, "y", -1.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lashesbtn"), iTween.Hash("x", 2.4f, "y", -2.27f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("bg").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Shows the lip picker and parks the other three panels. It also moves effect1 to y 0.98, so
	/// the next particleAndSound bursts there. It puts Bbrash back at x -10.18, the same spot
	/// LashesBtn uses.
	/// </summary>
	public void LipBtn()
	{
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-10.18f, 0.13f, 0f);
		GameObject.Find("effect1").transform.localPosition = new Vector3(-0.5f, 0.98f, 0f);
		GameObject.Find("lips").transform.localPosition = new Vector3(401f, -36f, 0f);
		GameObject.Find("blashesR").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("EyeLanss").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("lahs").transform.localPosition = new Vector3(165f, 382f, 0f);
	}

	/// <summary>
	/// Shows the blush picker. Unlike LipBtn and LashesBtn, it leaves Bbrash where it is; the blush
	/// pickers move the brush themselves.
	/// </summary>
	public void BlashesBtn()
	{
		GameObject.Find("effect1").transform.localPosition = new Vector3(-0.5f, 1.45f, 0f);
		// Trace: on the first press bcount is 0, so the blush stays transparent and bcount becomes
		// 1. Every later press takes the else branch and sets alpha 0.5. bcount is never
		// incremented past 1.
		if (this.bcount == 0)
		{
			GameObject.Find("blashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			this.bcount++;
		}
		else if (this.bcount >= 1)
		{
			GameObject.Find("blashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.5f);
		}
		GameObject.Find("blashesR").transform.localPosition = new Vector3(401f, -36f, 0f);
		GameObject.Find("lips").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("EyeLanss").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("lahs").transform.localPosition = new Vector3(165f, 382f, 0f);
	}

	public void LashesBtn()
	{
		// Parks the brush at the same x as LipBtn, so leaving the blush tools hides it.
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-10.18f, 0.13f, 0f);
		GameObject.Find("effect1").transform.localPosition = new Vector3(-0.5f, 1.84f, 0f);
		GameObject.Find("blashesR").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("lips").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("EyeLanss").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("lahs").transform.localPosition = new Vector3(401f, -36f, 0f);
	}

	/// <summary>
	/// Unlike the other category buttons, this one moves neither effect1 nor Bbrash. Both stay
	/// wherever the previous category left them.
	/// </summary>
	public void EYEbtn()
	{
		GameObject.Find("blashesR").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("lips").transform.localPosition = new Vector3(165f, 382f, 0f);
		GameObject.Find("EyeLanss").transform.localPosition = new Vector3(401f, -36f, 0f);
		GameObject.Find("lahs").transform.localPosition = new Vector3(165f, 382f, 0f);
	}

	public void e1B()
	{
		// Setting the flag is enough for Update to count the lens as chosen. No method here clears
		// it again.
		this.lensPicked = true;
		this.particleAndSound();
		// The lens pickers e1B..e12B differ only in the sprite index; each sets lensPicked before the
		// sprite changes.
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (1)");
	}

	public void e2B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (2)");
	}

	public void e3B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (3)");
	}

	public void e4B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (4)");
	}

	public void e5B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (5)");
	}

	public void e6B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (6)");
	}

	public void e7B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (7)");
	}

	public void e8B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (8)");
	}

	public void e9B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (9)");
	}

	public void e10B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (10)");
	}

	public void e11B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (11)");
	}

	public void e12B()
	{
		this.lensPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeslenz").GetComponent<tk2dSprite>().SetSprite("lens (12)");
	}

	/// <summary>
	/// Blush pickers skip particleAndSound. Instead they move Bbrash in to x -2.18, and BrashBack
	/// later plays the effect. The blush sprite's visibility depends on the alpha set by Start and
	/// BlashesBtn, not on this call.
	/// </summary>
	public void B1B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (1)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B2B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (2)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B3B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (3)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B4B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (4)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B5B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (5)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B6B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (6)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B7B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (7)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B8B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (8)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B9B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (9)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B10B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (10)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B11B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (11)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	public void B12B()
	{
		this.blushPicked = true;
		GameObject.Find("blashes").GetComponent<tk2dSprite>().SetSprite("blushon (12)");
		GameObject.Find("Bbrash").transform.localPosition = new Vector3(-2.18f, 0.13f, 0f);
	}

	/// <summary>
	/// The brush tween lasts 1 second and the effect is invoked after 1.5 seconds, so particles and
	/// sound come 0.5 seconds after the brush reaches x -6.4. Both calls use string names, which
	/// must match the method names.
	/// </summary>
	public void BrashBack()
	{
		base.StartCoroutine("brashback");
		base.Invoke("particleAndSound", 1.5f);
	}

	private IEnumerator brashback()
	{
		// Tweens the brush from where a blush picker put it (x -2.18) to x -6.4, keeping y at 0.13
		// as every other brush position does.
		iTween.MoveTo(GameObject.Find("Bbrash"), iTween.Hash("x", -6.4f, "y", 0.13f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("bg").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// The lip pickers L1..L12 follow the lens pattern: set lipPicked, play the effect, then set
	/// sprite "lips (n)" on lip1.
	/// </summary>
	public void L1()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (1)");
	}

	public void L2()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (2)");
	}

	public void L3()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (3)");
	}

	public void L4()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (4)");
	}

	public void L5()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (5)");
	}

	public void L6()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (6)");
	}

	public void L7()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (7)");
	}

	public void L8()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (8)");
	}

	public void L9()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (9)");
	}

	public void L10()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (10)");
	}

	public void L11()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (11)");
	}

	public void L12()
	{
		this.lipPicked = true;
		this.particleAndSound();
		GameObject.Find("lip1").GetComponent<tk2dSprite>().SetSprite("lips (12)");
	}

	/// <summary>
	/// The eye shadow pickers Es1..Es12 use sprite names with no space or parentheses, "es1" to
	/// "es12", unlike the lens, blush and lip sprites.
	/// </summary>
	public void Es1()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es1");
	}

	public void Es2()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es2");
	}

	public void Es3()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es3");
	}

	public void Es4()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es4");
	}

	public void Es5()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es5");
	}

	public void Es6()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es6");
	}

	public void Es7()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es7");
	}

	public void Es8()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es8");
	}

	public void Es9()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es9");
	}

	public void Es10()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es10");
	}

	public void Es11()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es11");
	}

	public void Es12()
	{
		this.eyeShaderPicked = true;
		this.particleAndSound();
		GameObject.Find("eyeShader").GetComponent<tk2dSprite>().SetSprite("es12");
	}

	/// <summary>
	/// The burst plays at whatever position the last category button gave effect1. The sound comes
	/// from the AudioSource on face, not bg. It is public so the pickers and the delayed Invoke in
	/// BrashBack can all reach it.
	/// </summary>
	public void particleAndSound()
	{
		GameObject.Find("effect1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("face").GetComponent<AudioSource>().Play();
	}

	private void Update()
	{
		// Because the flags never revert, this check keeps passing once it first holds, and the
		// same enable and alpha 1 assignment repeats each frame.
		if (this.lensPicked && this.blushPicked && this.lipPicked && this.eyeShaderPicked)
		{
			GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		}
	}

	private void Next2()
	{
		DorbeVan.ShowUnityAd();
		// Each call adds exactly 1 and writes the new total under "level4" before the scene loads.
		// For example, levelfoure 2 becomes 3 and 3 is stored.
		GameManager.Instance.levelfoure++;
		PlayerPrefs.SetInt("level4", GameManager.Instance.levelfoure);
		// Scene 1 is level selection in build order; both Next2 and Back2 return there.
		Application.LoadLevel(1);
	}

	private void Back2()
	{
		// Leaves without touching levelfoure or "level4", so backing out records no progress.
		DorbeVan.ShowInterstitial();
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Counts BlashesBtn presses up to 1. Its only use is to tell the first press from later ones.
	/// </summary>
	private int bcount;

	/// <summary>
	/// Set by any lens picker, and read together with the other three flags in Update.
	/// </summary>
	private bool lensPicked;

	private bool blushPicked;

	private bool lipPicked;

	private bool eyeShaderPicked;
}
