/*
 * Lets the player drag a tool sprite with the mouse and, while the tool is over named target
 * rectangles, changes face sprites and tells a scene controller when a step is finished. On press
 * it records the grab offset and the starting position, pauses the tool's iTween animation and
 * starts effects for that tool. Each drag frame moves the tool under the cursor and, in scene
 * index 3 or 4, tests the new position against the renderer bounds of objects named rect1 to
 * rect7, stepping sprite alphas by 0.01. On release it puts the tool back where the press began,
 * undoes the press effects and resumes the animation.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity's OnMouse callbacks fire only for objects with a collider, so RequireComponent makes Unity
/// add a BoxCollider2D when this script is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour {
	/// <summary>
	/// Events raised on press, on drag frames (only in scene index 4) and on release. Each one is
	/// null-checked before it is raised because it stays null until something subscribes.
	/// </summary>
	public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

	private float my1 ;
	private float my2 ;
	public GameObject Rect1;

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint. Nothing in this class assigns
	/// it, so it keeps its default zero vector.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static, so every Drag instance shares one value, and the latest press overwrites it.
	/// OnMouseUp reads it to snap the released tool back.
	/// </summary>
	public static Vector2 setPosOnUP;

	#region private Methods
	
	void OnMouseDown()
	{
		// Keeps the gap between the object and the cursor so the object does not jump to the
		// pointer. Example: object at (2,1) and cursor at world (1.5,1) give offset (0.5,0), and
		// dragging the cursor to (3,2) places the object at (3.5,2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); 
		setPosOnUP =  gameObject.transform.position;
		
		// These tools only pause their iTween here. The towel and shower branches below pause as
		// well, alongside their own effects.
		if(transform.name == "support" || transform.name == "leman1" || transform.name == "leman2" || transform.name == "pimpleRomovel" || transform.name == "mask_tool")
		{
			iTween.Pause(gameObject);
		}
		if(transform.name == "towal")
		{
			// Shows the "towel" sprite while held. OnMouseUp switches back to "grid items (1)".
			GameObject.Find("towal").GetComponent<tk2dSprite>().SetSprite("towel");
			iTween.Pause(gameObject);
		}
		if(transform.name == "towal1")
		{
			GameObject.Find("towal1").GetComponent<tk2dSprite>().SetSprite("towel");
			iTween.Pause(gameObject);
		}
		if(transform.name == "shawer")
		{
			// Starts the sound on "grid", raises the shower above other sprites with sorting order
			// 33 and starts the wp1 particles. OnMouseUp stops all three and resets the order to
			// 7.
			GameObject.Find("grid").GetComponent<AudioSource>().Play ();
			GameObject.Find("shawer").GetComponent<tk2dSprite>().SortingOrder = 33;
			GameObject.Find("wp1").GetComponent<ParticleSystem>().Play();
			iTween.Pause(gameObject);
		}
		if(transform.name == "shawer1")
		{
			GameObject.Find("grid").GetComponent<AudioSource>().Play ();
			GameObject.Find("shawer1").GetComponent<tk2dSprite>().SortingOrder = 35;
			GameObject.Find("wp2").GetComponent<ParticleSystem>().Play();
			iTween.Pause(gameObject);
		}
		
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		// Same depth and offset as in OnMouseDown, so the grab point stays fixed relative to the
		// cursor.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		// Scene index 3 tests seven rectangles one after another. A position can fall inside
		// several of them, and each one that contains it applies its own effect.
		if(Application.loadedLevel == 3)
		{
			// The four nested tests mean "strictly inside rect1's renderer bounds in x and y". A
			// position exactly on an edge does not count.
			if((curPosition.x) > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if((curPosition.x) < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if((curPosition.y) > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if((curPosition.y) < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name == "support")
							{
								// The eyelashes are hidden and the closed-eye sprite is shown
								// while soap is applied. The shower, towal and shower1 branches
								// show the eyelashes again once their step finishes.
								GameObject.Find("eyelashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								GameObject.Find("closeEye").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

								// Each drag frame inside the rectangle moves soap alpha up by 0.01
								// and dust alpha down by 0.01. Starting from 0, it therefore takes
								// roughly 100 drag frames to reach 1.
								GameObject.Find("soap_face").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("soap_face").GetComponent<tk2dSprite>().color.a + 0.01f);
								GameObject.Find("dust_face").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("dust_face").GetComponent<tk2dSprite>().color.a - 0.01f);

								// spa.soapBack is called on every drag frame in which soap alpha
								// is at least 1, not just the first one.
								if(GameObject.Find("soap_face").GetComponent<tk2dSprite>().color.a >= 1)
								{
									GameObject.Find("spa").GetComponent<spa>().soapBack();
								}

							}
							if(transform.name == "shawer"){

								// Swaps soap for water in the same 0.01 steps. Full water alpha
								// calls Shawerback and opens the eyes again.
								GameObject.Find("soap_face").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("soap_face").GetComponent<tk2dSprite>().color.a - 0.01f);
								GameObject.Find("water_face").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("water_face").GetComponent<tk2dSprite>().color.a + 0.01f);
								if(GameObject.Find("water_face").GetComponent<tk2dSprite>().color.a >= 1)
								{
									GameObject.Find("spa").GetComponent<spa>().Shawerback();
									GameObject.Find("eyelashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
									GameObject.Find("closeEye").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);


								}
							}
							if(transform.name == "towal")
							{
								GameObject.Find("eyelashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								GameObject.Find("closeEye").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
								// The towel only removes water. Once water alpha reaches 0 or
								// below, Towalback is called and the eyes reopen.
								GameObject.Find("water_face").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("water_face").GetComponent<tk2dSprite>().color.a - 0.01f);
								
								if(GameObject.Find("water_face").GetComponent<tk2dSprite>().color.a <= 0)
								{
									GameObject.Find("spa").GetComponent<spa>().Towalback();
									GameObject.Find("eyelashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
									GameObject.Find("closeEye").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								}
							}
							if(transform.name == "mask_tool")
							{
								// Fades the mask in. At full alpha, spa.MaskTool is called.
								GameObject.Find("mask").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("mask").GetComponent<tk2dSprite>().color.a + 0.01f);
								if(GameObject.Find("mask").GetComponent<tk2dSprite>().color.a >= 1)
								{
									GameObject.Find("spa").GetComponent<spa>().MaskTool();
								}
							}
							if(transform.name == "shawer1")
							{
								// Raises water alpha while lowering mask alpha. Shawer1back fires
								// when the mask reaches 0 or below.
								GameObject.Find("water_face").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("water_face").GetComponent<tk2dSprite>().color.a + 0.01f);
								GameObject.Find("mask").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("mask").GetComponent<tk2dSprite>().color.a - 0.01f);

								if(GameObject.Find("mask").GetComponent<tk2dSprite>().color.a <= 0)
								{
									GameObject.Find("spa").GetComponent<spa>().Shawer1back();
									GameObject.Find("eyelashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
									GameObject.Find("closeEye").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

									
								}
							}
							
							if(transform.name == "towal1")
							{
								GameObject.Find("eyelashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								GameObject.Find("closeEye").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
								// Same water removal as towal, but finishing calls Towal1back
								// instead.
								GameObject.Find("water_face").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("water_face").GetComponent<tk2dSprite>().color.a - 0.01f);
							
								if(GameObject.Find("water_face").GetComponent<tk2dSprite>().color.a <= 0)
								{
									GameObject.Find("spa").GetComponent<spa>().Towal1back();
									GameObject.Find("eyelashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
									GameObject.Find("closeEye").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								}
							}

						}
						
					}
				}
			}
			// rect2 and rect3 react only to the leman1 and leman2 tools, calling their spa method
			// on every drag frame spent inside.
			if((curPosition.x) > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x)
			{
				if((curPosition.x) < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.x)
				{
					if((curPosition.y) > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.y)
					{
						if((curPosition.y) < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name == "leman1")
							{
								GameObject.Find("spa").GetComponent<spa>().Leman1Work();
							}
						}
					}
				}
			}
			if((curPosition.x) > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.x)
			{
				if((curPosition.x) < GameObject.Find("rect3").GetComponent<Renderer>().bounds.max.x)
				{
					if((curPosition.y) > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.y)
					{
						if((curPosition.y) < GameObject.Find("rect3").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name == "leman2")
							{
								GameObject.Find("spa").GetComponent<spa>().Leman2Work();
							}
						}
					}
				}
			}
			if((curPosition.x) > GameObject.Find("rect4").GetComponent<Renderer>().bounds.min.x)
			{
				if((curPosition.x) < GameObject.Find("rect4").GetComponent<Renderer>().bounds.max.x)
				{
					if((curPosition.y) > GameObject.Find("rect4").GetComponent<Renderer>().bounds.min.y)
					{
						if((curPosition.y) < GameObject.Find("rect4").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name == "pimpleRomovel")
							{
								// Each of rect4 to rect7 hides one pimple at once: rect4 hides
								// pimple3, rect5 pimple1, rect6 pimple2 and rect7 pimple4.
								GameObject.Find("pimple3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								// PimTollBack needs all four pimple alphas to be at or below 0. It
								// can therefore only run from the rectangle whose pimple is
								// cleared last, and it runs again on each later drag frame inside
								// any of these rectangles.
								if(GameObject.Find("pimple1").GetComponent<tk2dSprite>().color.a <= 0)
								{
									if(GameObject.Find("pimple2").GetComponent<tk2dSprite>().color.a <= 0)
									{
										if(GameObject.Find("pimple3").GetComponent<tk2dSprite>().color.a <= 0)
										{
											if(GameObject.Find("pimple4").GetComponent<tk2dSprite>().color.a <= 0)
											{
												GameObject.Find("spa").GetComponent<spa>().PimTollBack();
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if((curPosition.x) > GameObject.Find("rect5").GetComponent<Renderer>().bounds.min.x)
			{
				if((curPosition.x) < GameObject.Find("rect5").GetComponent<Renderer>().bounds.max.x)
				{
					if((curPosition.y) > GameObject.Find("rect5").GetComponent<Renderer>().bounds.min.y)
					{
						if((curPosition.y) < GameObject.Find("rect5").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name == "pimpleRomovel")
							{
								GameObject.Find("pimple1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								if(GameObject.Find("pimple1").GetComponent<tk2dSprite>().color.a <= 0)
								{
									if(GameObject.Find("pimple2").GetComponent<tk2dSprite>().color.a <= 0)
									{
										if(GameObject.Find("pimple3").GetComponent<tk2dSprite>().color.a <= 0)
										{
											if(GameObject.Find("pimple4").GetComponent<tk2dSprite>().color.a <= 0)
											{
												GameObject.Find("spa").GetComponent<spa>().PimTollBack();
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if((curPosition.x) > GameObject.Find("rect6").GetComponent<Renderer>().bounds.min.x)
			{
				if((curPosition.x) < GameObject.Find("rect6").GetComponent<Renderer>().bounds.max.x)
				{
					if((curPosition.y) > GameObject.Find("rect6").GetComponent<Renderer>().bounds.min.y)
					{
						if((curPosition.y) < GameObject.Find("rect6").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name == "pimpleRomovel")
							{
								GameObject.Find("pimple2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								if(GameObject.Find("pimple1").GetComponent<tk2dSprite>().color.a <= 0)
								{
									if(GameObject.Find("pimple2").GetComponent<tk2dSprite>().color.a <= 0)
									{
										if(GameObject.Find("pimple3").GetComponent<tk2dSprite>().color.a <= 0)
										{
											if(GameObject.Find("pimple4").GetComponent<tk2dSprite>().color.a <= 0)
											{
												GameObject.Find("spa").GetComponent<spa>().PimTollBack();
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if((curPosition.x) > GameObject.Find("rect7").GetComponent<Renderer>().bounds.min.x)
			{
				if((curPosition.x) < GameObject.Find("rect7").GetComponent<Renderer>().bounds.max.x)
				{
					if((curPosition.y) > GameObject.Find("rect7").GetComponent<Renderer>().bounds.min.y)
					{
						if((curPosition.y) < GameObject.Find("rect7").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name == "pimpleRomovel")
							{
								GameObject.Find("pimple4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
								if(GameObject.Find("pimple1").GetComponent<tk2dSprite>().color.a <= 0)
								{
									if(GameObject.Find("pimple2").GetComponent<tk2dSprite>().color.a <= 0)
									{
										if(GameObject.Find("pimple3").GetComponent<tk2dSprite>().color.a <= 0)
										{
											if(GameObject.Find("pimple4").GetComponent<tk2dSprite>().color.a <= 0)
											{
												GameObject.Find("spa").GetComponent<spa>().PimTollBack();
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Scene index 4 reuses the name rect1 for its own target, which is tested only against the
		// Bbrash tool.
		if(Application.loadedLevel == 4)
		{
			if((curPosition.x) > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if((curPosition.x) < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if((curPosition.y) > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if((curPosition.y) < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{

							if(transform.name == "Bbrash")
							{
								// Moves blashesR to a fixed local position on each drag frame
								// inside the rectangle, while blashes fades in by 0.01. Full alpha
								// calls salon.BrashBack.
								GameObject.Find("blashesR").transform.localPosition = new Vector3(-346.6f, 336.8f, 0);
								GameObject.Find("blashes").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("blashes").GetComponent<tk2dSprite>().color.a + 0.01f);

								if(GameObject.Find("blashes").GetComponent<tk2dSprite>().color.a >= 1)
								{
									GameObject.Find("salon").GetComponent<salon>().BrashBack();
									
								}
							}

						}
						
					}
				}
			}

			// This is inside the scene-4 block, so drags in other scenes never raise
			// ActionMoveEvent.
			if (ActionMoveEvent != null) {
				ActionMoveEvent ();
			}
		}
	}

	void OnMouseUp()
	{
		// Makes the cursor visible again on release. Nothing in this class hides it.
		Cursor.visible = true;
		// Snaps the tool back to where it was when the press began, using the static position
		// shared by all Drag instances.
		gameObject.transform.position = setPosOnUP;
		
		if(transform.name == "support" || transform.name == "leman1" || transform.name == "leman2" || transform.name == "pimpleRomovel" || transform.name == "mask_tool")
		{
			iTween.Resume(gameObject);
		}
		if(transform.name == "towal")
		{
			// Puts back the resting sprite that the press replaced with "towel".
			GameObject.Find("towal").GetComponent<tk2dSprite>().SetSprite("grid items (1)");
			
			iTween.Resume(gameObject);
		}
		if(transform.name == "towal1")
		{
			GameObject.Find("towal1").GetComponent<tk2dSprite>().SetSprite("grid items (1)");
			
			iTween.Resume(gameObject);
		}
		if(transform.name == "shawer")
		{
			// Drops the shower back to sorting order 7 and stops the sound and particles started
			// on press.
			GameObject.Find("shawer").GetComponent<tk2dSprite>().SortingOrder = 7;
			GameObject.Find("grid").GetComponent<AudioSource>().Stop ();
			GameObject.Find("wp1").GetComponent<ParticleSystem>().Stop();
			iTween.Resume(gameObject);
		}
		if(transform.name == "shawer1")
		{
			GameObject.Find("shawer1").GetComponent<tk2dSprite>().SortingOrder = 7;
			GameObject.Find("wp2").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("grid").GetComponent<AudioSource>().Stop ();
			iTween.Resume(gameObject);
		}

		
		// Raised after the position and effects have been reset, so subscribers see the tool back
		// at its start.
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}

	#endregion
}
