/*
 * Holds game-wide state for one lazily created instance that is not a Unity component. The first
 * read of Instance creates it, and later reads return the same object. Because it lives in a
 * static field, its values outlive scene changes for as long as the process runs. Its public
 * fields are plain flags, selections and positions that any script can read and write directly,
 * with a few defaults such as truck number 1 and truck colour 3.
 */
using UnityEngine;

public class GameManager
{
	#region Public Fields

	#endregion

	/// <summary>
	/// Private so that Instance is the only way to obtain the object.
	/// </summary>
	private GameManager ()
	{
	}

	private static GameManager instance;

	public static GameManager Instance {
		get {
			// Creates the instance on first access only. All later calls return that same object.
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
	#region Private Fields

	#endregion

	#region Set Get Properties

	public bool b_FirstTimeGame;

	public bool b_IsFirstTime;

	public bool b_ratingDialogShown;


	/// <summary>
	/// Both positions start at the origin until a caller sets them.
	/// </summary>
	public Vector3 v_LastPosition = Vector3.zero;

	public Vector3 v_CurrentPosition = Vector3.zero;

	/// <summary>
	/// Truck number and colour start at 1 and 3. The car, colour and tyre selections start at 1.
	/// </summary>
	public int i_TruckNo = 1;

	public int i_TruckColorNo = 3;

	public int i_SelectedCar = 1;

	public int i_SelectedColor = 1;

	public int i_SelectedTyre = 1;

	/// <summary>
	/// Starts empty rather than null, so string comparisons on it work before any dialog name is
	/// stored.
	/// </summary>
	public string s_DialogObjectName = string.Empty;
	
	public bool b_OneDirtDone;
	public bool b_TwoDirtDone;
	public bool b_ThreeDirtDone;
	public bool b_FourDirtDone;
	public bool b_FiveDirtDone;
	public bool b_SixDirtDone;
	public bool b_DirstCompleted;

	public bool b_SecondTyreDone;
	public bool b_ThirdTyreDone;
	public bool b_FirstTyreDone;
	public bool b_AllTyreDone;

	public bool b_SoapFirstPos;
	public bool b_SoapCompleted;
	public bool b_SoapUpdateStopper;
	public float f_SoapDummyValue;

	public bool b_WaterShowerDone;
	public bool b_WaterShowerFirst;
	public bool b_WaterCompleted;
	public float f_ShowerDummyValue;
	
	public bool b_TowelDone;
	public bool b_TowelCompleted;

	public bool b_ShinerDone;
	public bool b_ShinerCompleted;

	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;

	public bool b_ExitDialogEnable;
	public bool b_BtnEnabled;	
	
	public int i_SelectedSticker;	
	public int i_SelectedAddon;	
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;

	public float f_StickerX;
	public float f_StickerY;

	public float f_SmileyX;
	public float f_SmileyY;
	
	public float f_AddonX;
	public float f_AddonY;

	public bool isCarrotEnabled;

	public GameObject HandObject;

	public int rym;
	public int levelCount;

	public int levelthree;
	public int levelfoure;
	public int levelfive;
	public int b3addvalue;
	public int b4addvalue;
	public int b5addvalue;
	public int b6addvalue;


	#endregion




}
