/*
 * Runs a pick-and-place scene where the player fills four slots (camera, stage, lights and
 * trophy), each from six sprite choices. Start hides the slots and title and locks the three
 * category buttons, and the makingconcert coroutine slides those buttons in one per second before
 * unlocking them. Category handlers bring one option panel on screen and park the rest, and each
 * pick handler plays the shared effect, sets its flag and shows the chosen sprite in its slot.
 * Update watches the camera, stage and lights flags, grows girl3 once all three are set and starts
 * trophyMove once, which locks the buttons, brings in the trophy and reveals the title.
 */
using UnityEngine;
using System.Collections;

public class concert : MonoBehaviour 
{
    /// <summary>
    /// Set by the pick handlers and reset in Start. Nothing in this class clears them afterwards,
    /// so once Update sees the first three all true, they stay true for the rest of the scene.
    /// </summary>
    bool cameraPicked, stagePicked, lightsPicked, trophyPicked;
    /// <summary>
    /// Starts false by field default and is not reset in Start. It latches on the first frame that
    /// all three flags hold, so trophyMove runs once rather than every frame.
    /// </summary>
    bool trophyStarted;
	
    void Awake()
    {
        // Added in Awake so the component already exists when Start looks it up to disable it and
        // when the trophy picks enable it. Both later calls use GetComponent with no null check.
        GameObject.Find("girl3").AddComponent<LeftArrowEffect>();
    }
	// Use this for initialization
    void Start() 
    {
        GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled = false;
        // The slots are hidden by zero alpha rather than deactivated, so they stay active and
        // later GameObject.Find calls still locate them. The pick handlers reveal each slot by
        // setting alpha back to 1.
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("title").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        // The title gets this effect now but stays invisible at alpha 0 until trophyMove sets its
        // alpha to 1.
        GameObject.Find("title").AddComponent<ScaleBtnEffect>();
        cameraPicked = false;
        stagePicked = false;
        lightsPicked = false;
        trophyPicked = false;
        // Assumes btn has at least three children, indexes 0 to 2, since GetChild throws for a
        // missing index. The same three are re-enabled at the end of makingconcert and disabled
        // again in trophyMove.
        for (int i = 0; i <= 2; i++)
        {
            GameObject.Find("btn").transform.GetChild(i).GetComponent<tk2dButton>().enabled = false;
        }
        // Started by name, so renaming makingconcert breaks this call without a compile error. The
        // same holds for the trophyMove call in Update.
        StartCoroutine("makingconcert");
    }

    IEnumerator makingconcert()
    {
        // Each button slides in local space over one second to x 2.35, with y stepping down 1.22
        // per button (1.56, 0.34, -0.84). Each wait equals the tween time, so one slide ends
        // before the next begins, and the bg sound replays for each slide.
        iTween.MoveTo(GameObject.Find("cambtn"), iTween.Hash("x", 2.35f, "y", 1.56f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("bg").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("stagebtn"), iTween.Hash("x", 2.35f, "y", 0.34f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("bg").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("lightbtn"), iTween.Hash("x", 2.35f, "y", -0.84f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("bg").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // The buttons unlock only after all three slides, about three seconds after Start, so
        // clicks during the entrance do nothing.
        for (int i = 0; i <= 2; i++)
            GameObject.Find("btn").transform.GetChild(i).GetComponent<tk2dButton>().enabled = true;
    }

    public void CameraBtn()
    {
        // effect1 is moved to a spot tied to this category, so the particles that soundParticle
        // plays on the next pick appear there.
        GameObject.Find("effect1").transform.localPosition = new Vector3(-1.9f, -3.71f, 0f);
        // An x of -180 is the on-screen spot for a panel and -380 the parked one. Each category
        // handler puts exactly one of the four panels at -180 and the other three at -380, so any
        // order of calls leaves one panel showing.
        GameObject.Find("stageRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("LightRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("camera").transform.localPosition = new Vector3(-180f, 1.53f, 0f);
        GameObject.Find("TrofiRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
    }
    public void StageBtn()
    {
        GameObject.Find("effect1").transform.localPosition = new Vector3(-0.16f, -3.78f, 0f);
        GameObject.Find("stageRac").transform.localPosition = new Vector3(-180f, 1.53f, 0f);
        GameObject.Find("LightRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("camera").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("TrofiRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
    }
    public void LightBtn()
    {
        GameObject.Find("effect1").transform.localPosition = new Vector3(-0.16f, 4.32f, 0f);
        GameObject.Find("stageRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("LightRac").transform.localPosition = new Vector3(-180f, 1.53f, 0f);
        GameObject.Find("camera").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("TrofiRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        
    }
    public void TrophyBtn()
    {
        GameObject.Find("effect1").transform.localPosition = new Vector3(-1.23f, 0.7f, 0f);
        GameObject.Find("stageRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("LightRac").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("camera").transform.localPosition = new Vector3(-380f, 1.53f, 0f);
        GameObject.Find("TrofiRac").transform.localPosition = new Vector3(-180f, 1.53f, 0f);
    }
   
    void soundParticle()
    {
        // Shared feedback for every pick handler. It plays effect1 at whatever position the last
        // category handler gave it.
        GameObject.Find("effect1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("effect1").GetComponent<AudioSource>().Play();
    }
    
    public void Cam1()
    {
        // Picks may repeat or change. Each call only swaps the slot sprite by name, and
        // cameraPicked stays true. The names must match sprites in the collection that cameraplace
        // uses.
        soundParticle();
        cameraPicked = true;
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().SetSprite("grid cam (1)");
    }
    public void Cam2()
    {
        soundParticle();
        cameraPicked = true;
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().SetSprite("grid cam (2)");
    }
    public void Cam3()
    {
        soundParticle();
        cameraPicked = true;
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().SetSprite("grid cam (3)");
    }
    public void Cam4()
    {
        soundParticle();
        cameraPicked = true;
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().SetSprite("grid cam (4)");
    }
    public void Cam5()
    {
        soundParticle();
        cameraPicked = true;
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().SetSprite("grid cam (5)");
    }
    public void Cam6()
    {
        soundParticle();
        cameraPicked = true;
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("cameraplace").GetComponent<tk2dSprite>().SetSprite("grid cam (6)");
    }

    /// <summary>
    /// The stage picks set stagePicked, which Update needs together with cameraPicked and
    /// lightsPicked before the performer grows.
    /// </summary>
    public void sta1()
    {
        soundParticle();
        stagePicked = true;
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().SetSprite("stage (1)");
    }
    public void sta2()
    {
        soundParticle();
        stagePicked = true;
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().SetSprite("stage (2)");
    }
    public void sta3()
    {
        soundParticle();
        stagePicked = true;
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().SetSprite("stage (3)");
    }
    public void sta4()
    {
        stagePicked = true;
        soundParticle();
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().SetSprite("stage (4)");
    }
    public void sta5()
    {
        soundParticle();
        stagePicked = true;
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().SetSprite("stage (5)");
    }
    public void sta6()
    {
        soundParticle();
        stagePicked = true;
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("stageplace").GetComponent<tk2dSprite>().SetSprite("stage (6)");
    }
    
    /// <summary>
    /// The light picks set lightsPicked, the last of the three flags Update waits for.
    /// </summary>
    public void lig1()
    {
        soundParticle();
        lightsPicked = true;
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().SetSprite("lights (1)");
    }
    public void lig2()
    {
        soundParticle();
        lightsPicked = true;
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().SetSprite("lights (2)");
    }
    public void lig3()
    {
        soundParticle();
        lightsPicked = true;
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().SetSprite("lights (3)");
    }
    public void lig4()
    {
        soundParticle();
        lightsPicked = true;
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().SetSprite("lights (4)");
    }
    public void lig5()
    {
        soundParticle();
        lightsPicked = true;
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().SetSprite("lights (5)");
    }
    public void lig6()
    {
        soundParticle();
        lightsPicked = true;
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("lightsplace").GetComponent<tk2dSprite>().SetSprite("lights (6)");
    }

    public void tro1()
    {
        // Assigning parent keeps trophyplace at its world position. From then on it moves and
        // scales with girl3, including the growth in Update.
        GameObject.Find("trophyplace").transform.parent = GameObject.Find("girl3").transform;
        // LeftArrowEffect was added in Awake and disabled in Start, so a trophy pick is what
        // turns it on.
        GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled = true;
        soundParticle();
        trophyPicked = true;
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().SetSprite("trfy (1)");
    }
    public void tro2()
    {
        GameObject.Find("trophyplace").transform.parent = GameObject.Find("girl3").transform;
        GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled = true;
        soundParticle();
        GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled = true;
        trophyPicked = true;
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().SetSprite("trfy (2)");
    }
    public void tro3()
    {
        GameObject.Find("trophyplace").transform.parent = GameObject.Find("girl3").transform;
        GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled = true;
        soundParticle();
        trophyPicked = true;
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().SetSprite("trfy (3)");
    }
    public void tro4()
    {
        GameObject.Find("trophyplace").transform.parent = GameObject.Find("girl3").transform;
        GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled = true;
        soundParticle();
        trophyPicked = true;
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().SetSprite("trfy (4)");
    }
    public void tro5()
    {
        GameObject.Find("trophyplace").transform.parent = GameObject.Find("girl3").transform;
        GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled = true;
        soundParticle();
        trophyPicked = true;
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().SetSprite("trfy (5)");
    }
    public void tro6()
    {
        GameObject.Find("trophyplace").transform.parent = GameObject.Find("girl3").transform;
        GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled = true;
        soundParticle();
        trophyPicked = true;
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("trophyplace").GetComponent<tk2dSprite>().SetSprite("trfy (6)");
    }
    
	// Update is called once per frame
	void Update () 
    {
        // This check runs every frame once camera, stage and lights have all been picked; the
        // trophy choice is not part of it. While it holds, the performer grows, and trophyMove is
        // started on the first such frame only.
        if (cameraPicked && stagePicked && lightsPicked)
        {
            // The check comes before the add, so the scale can overshoot. From 0.85 the next frame
            // gives 0.95 and growth stops. Growth is 0.1 per frame, so its speed depends on frame
            // rate. x and y grow by the same step, and z is written as 0 on each growing frame.
            if (GameObject.Find("girl3").transform.localScale.x <= 0.9f)
            {
                GameObject.Find("girl3").transform.localScale = new Vector3(GameObject.Find("girl3").transform.localScale.x + 0.1f, GameObject.Find("girl3").transform.localScale.y + 0.1f, 0);
            }
            if (!trophyStarted)
            {
                trophyStarted = true;
                StartCoroutine("trophyMove");
            }
        }
	}

    IEnumerator trophyMove()
    {
        // Locks the three category buttons again, so no other panel can be brought on screen once
        // the trophy sequence starts.
        for (int i = 0; i <= 2; i++)
        {
            GameObject.Find("btn").transform.GetChild(i).GetComponent<tk2dButton>().enabled = false;
        }
        // Trophy slides over one second to the same x as the category buttons. The title appears
        // only after the one-second wait, when the slide has finished.
        iTween.MoveTo(GameObject.Find("Trophy"), iTween.Hash("x", 2.35f, "y", -2.22f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("bg").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("title").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
    public void Back()
    {
        // The interstitial is requested before the load. LoadLevel takes a build index, here 1, so
        // the scene order in the build settings decides where Back leads.
        DorbeVan.ShowInterstitial();
        Application.LoadLevel(1);
    }

    public void Home()
    {
        // Same sequence as Back, but it loads build index 0.
        DorbeVan.ShowInterstitial();
        Application.LoadLevel(0);
    }  
}
