using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the scenes by build index, in place of the engine's scene files: one camera, the objects
/// that each scene's code finds by name with the components it uses on them, a button for each
/// handler, and the scene's controller on an object of its name, added last. The art is one
/// collection of the sprite names that the code sets.
/// </summary>
static class Scenes
{
	static readonly Type[] controllers = { typeof(main), typeof(modeSelection), typeof(modelSelection), typeof(spa), typeof(salon), typeof(dressing), typeof(concert) };
	static readonly tk2dSpriteCollectionData art = Art();
	static GameObject controller;

	public static void Build(int level)
	{
		new GameObject("Main Camera").AddComponent<Camera>();
		controller = new GameObject(controllers[level].Name);
		switch (level)
		{
			case 0:
				Make("Title girl1 girl2 girl3", "s");
				Make("mainmenu", "a");
				Make("play=Play more=More ratreus=RateUs", "b", Make("btn", ""));
				break;
			case 1:
				Make("level1=Level1 level2=Level2 level3=Level3 level4=Level4 level5=Level5 back=Back", "b");
				Make("l2 l3 l4 l5", "s");
				foreach (var locked in Row("level", 5).Split(' ').Skip(1))
				{
					GameObject.Find(locked).GetComponent<tk2dButton>().enabled = false;
				}
				break;
			case 2:
				Make("Model1 Model2 Model3 next=Next back=Back", "b");
				Hide(Make("ok", "s"));
				break;
			case 3:
				Make("soap_face water_face mask dust_face", "s", Make("face", "s"));
				Make("body hair hair1 closeEye eyelashes pimple1 pimple2 pimple3 pimple4 shawer towal pimpleRomovel mask_tool shawer1 towal1", "s");
				Make("support", "s", Make("soap", "")).transform.localPosition = new Vector3(0f, 0.41f, 0f);
				Make("leman1 leman2", "s", Make("cucamber_support", ""));
				Make("mask_support=Mask", "b");
				Make("Hbtn", "ba");
				Make(Row("B", 6), "b", Make("hairRac", ""));
				Make("grid", "a");
				Make("wp1 wp2 effect1", "p");
				Make(Row("rect", 7), "r");
				float[] zones = { 0f, 1f, -2.5f, 1.5f, 2.5f, 1.5f, -2.25f, -1.2f, -0.75f, -1.2f, 0.75f, -1.2f, 2.25f, -1.2f };
				for (int i = 0; i < 7; i++)
				{
					GameObject.Find("rect" + (i + 1)).transform.position = new Vector3(zones[2 * i], zones[2 * i + 1], 0f);
				}
				Make("next=Next1", "bs");
				Make("back=Back1", "b");
				Hide(GameObject.Find("hair"));
				break;
			case 4:
				Make("Bbrash blashes body hair closeEye eyeslenz lip1 eyeShader", "s");
				Make("face", "sa");
				Make("eyebtn=EYEbtn blasbtn=BlashesBtn lipbtn=LipBtn lashesbtn=LashesBtn", "b");
				Make(Row("e", 12, "B"), "b", Make("EyeLanss", ""));
				Make(Row("B", 12, "B"), "b", Make("blashesR", ""));
				Make(Row("L", 12), "b", Make("lips", ""));
				Make(Row("Es", 12), "b", Make("lahs", ""));
				Make("bg", "a");
				Make("effect1", "p");
				Make("rect1", "r").transform.position = new Vector3(0f, 1f, 0f);
				Make("next=Next2", "bs");
				Make("back=Back2", "b");
				break;
			case 5:
				Make("maikbtn=MaikBtn dreebtn=DressBtn shoebtn=ShoeBtn niklesbtn=NakBtn", "b", Make("btn", ""));
				Make(Row("D", 12), "b", Make("dressRac", ""));
				Make(Row("S", 12), "b", Make("shoeRac", ""));
				Make(Row("N", 12), "b", Make("nackRac", ""));
				Make(Row("M", 12), "b", Make("mackRac", ""));
				Make("dress nackless mike", "s");
				Make("shoe", "sa");
				Make("bg", "a");
				Make("effect1", "p");
				Make("next=Next4", "bs");
				Make("back=Back4", "b");
				break;
			case 6:
				Make("girl3", "").transform.localScale = Vector3.zero;
				Make("cameraplace lightsplace trophyplace stageplace title", "s");
				Make("cambtn=CameraBtn stagebtn=StageBtn lightbtn=LightBtn", "b", Make("btn", ""));
				Make("Trophy=TrophyBtn", "b");
				Make(Row("Cam", 6), "b", Make("camera", ""));
				Make(Row("sta", 6), "b", Make("stageRac", ""));
				Make(Row("lig", 6), "b", Make("LightRac", ""));
				Make(Row("tro", 6), "b", Make("TrofiRac", ""));
				Make("bg", "a");
				Make("effect1", "pa");
				Make("back=Back home=Home", "b");
				break;
		}
		controller.AddComponent(controllers[level]);
	}

	/// <summary>
	/// Makes an object for each name, under parent, with a component for each letter of kinds:
	/// s sprite, b button, a sound, p particles, r a zone of size 1. "next=Next1" names the button's
	/// handler; a plain name is its own handler. Returns the last object made.
	/// </summary>
	static GameObject Make(string names, string kinds, GameObject parent = null)
	{
		GameObject made = null;
		foreach (var entry in names.Split(' '))
		{
			var parts = entry.Split('=');
			made = new GameObject(parts[0]);
			made.transform.parent = parent?.transform;
			foreach (var kind in kinds)
			{
				switch (kind)
				{
					case 's':
						made.AddComponent<tk2dSprite>().Collection = art;
						break;
					case 'b':
						var button = made.AddComponent<tk2dButton>();
						button.targetObject = controller;
						button.messageName = parts.Last();
						break;
					case 'a':
						made.AddComponent<AudioSource>();
						break;
					case 'p':
						made.AddComponent<ParticleSystem>();
						break;
					case 'r':
						made.AddComponent<Renderer>().size = new Vector3(1f, 1f, 0f);
						break;
				}
			}
		}
		return made;
	}

	static string Row(string prefix, int count, string suffix = "")
	{
		return string.Join(" ", Enumerable.Range(1, count).Select(i => prefix + i + suffix));
	}

	static void Hide(GameObject target)
	{
		target.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
	}

	static tk2dSpriteCollectionData Art()
	{
		var collection = new tk2dSpriteCollectionData();
		collection.spriteNames.AddRange(new[] { "towel", "grid items (1)" });
		for (int i = 1; i <= 12; i++)
		{
			var forms = "dress ({0});shoes ({0});nacklace ({0});mix ({0});lens ({0});blushon ({0});lips ({0});es{0}"
				+ (i <= 6 ? ";grid cam ({0});stage ({0});lights ({0});trfy ({0})" : "")
				+ (i <= 3 ? ";body ({0});face ({0});hair{0};eye{0}" : "")
				+ (i >= 2 && i <= 7 ? ";H ({0})" : "");
			collection.spriteNames.AddRange(forms.Split(';').Select(form => string.Format(form, i)));
		}
		return collection;
	}
}
