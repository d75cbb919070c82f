/*
 * Lets a sprite with a BoxCollider2D be dragged with the mouse through Unity's OnMouseDown,
 * OnMouseDrag and OnMouseUp callbacks. In the scene with build index 3 it also drives a
 * washing-and-food activity keyed on the dragged object's name. Mouse down stores the grab offset
 * and the start position in the static setPosOnUP. Each drag frame moves the object and tests its
 * position against the renderer bounds of named scene objects; on a hit it fades sprite alphas,
 * plays particles and sounds, sets GameManager flags or calls Wash_Scene. Mouse up returns the
 * object to setPosOnUP and restores effects, and each callback ends by raising its own event for
 * outside listeners.
 */
using System;
using UnityEngine;

/// <summary>
/// This script makes TK2dSprites drag and drop
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class DDrag : MonoBehaviour
{
	/// <summary>
	/// Start position of the most recent press on any DDrag, because the field is static and so
	/// shared by every instance; OnMouseUp moves the released object back here.
	/// </summary>
	public static Vector2 setPosOnUP;
	/// <summary>
	/// Never assigned in this class, so its z stays 0, and that is the depth handed to
	/// Camera.main.ScreenToWorldPoint in both OnMouseDown and OnMouseDrag.
	/// </summary>
	private Vector3 screenPoint;

	/// <summary>
	/// Object position minus the pointer's world position at press time. It is added back on each
	/// drag frame so the object keeps the same spot under the pointer instead of jumping its pivot
	/// to it.
	/// </summary>
	private Vector3 offset;
	public GameObject[] insect;

	/// <summary>
	/// Each event is raised at the end of its matching callback, after the scene-specific handling;
	/// with no subscribers the event is null, which the callbacks check before invoking.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	/// <summary>
	/// Called by Unity when a press lands on this object's collider. Offset and start position are
	/// recorded before any name-specific work, so both are ready for the first OnMouseDrag and for
	/// OnMouseUp.
	/// </summary>
	private void OnMouseDown()
	{
		// Example: object at (2, 1) and pointer mapping to (1.5, 0.5) gives offset (0.5, 0.5); a
		// later pointer at (3, 2) then places the object at (3.5, 2.5).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// Saved before any branch can change the object, so OnMouseUp has the true pick-up
		// position to return to.
		setPosOnUP=gameObject.transform.position;

		// Build index 3 is the only scene with name-specific behaviour; in any other scene the
		// object is just dragged and snapped back, and the events still fire.
		if (Application.loadedLevel == 3) 
		{
	

			// Picking up a tool stops its iTween animation, resets its scale to 1 and removes
			// ScaleBtnEffect12. OnMouseUp adds a new ScaleBtnEffect12 back for Brush, Soap, Pipe
			// and newtyre, so the effect is off only while the tool is held. Destroy takes effect
			// at the end of the frame, not at once.
			if (gameObject.transform.name == "Brush") 
			{
				iTween.Stop( GameObject.Find("Brush"));
				GameObject.Find("Brush").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				GameObject.Find ("PickingSound").audio.Play ();
				Destroy (GameObject.Find("Brush").GetComponent<ScaleBtnEffect12>());
				
			}
			
			if (gameObject.transform.name == "newtyre") 
			{
				iTween.Stop( GameObject.Find("newtyre"));
				Destroy (GameObject.Find("newtyre").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("newtyre").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				GameObject.Find ("PickingSound").audio.Play ();
				
			}
			if (gameObject.transform.name == "newtyre1") 
			{
				iTween.Stop( GameObject.Find("newtyre1"));
				Destroy (GameObject.Find("newtyre1").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("newtyre1").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				GameObject.Find ("PickingSound").audio.Play ();
				
			}
			if (gameObject.transform.name == "newtyre2") 
			{
				iTween.Stop( GameObject.Find("newtyre2"));
				Destroy (GameObject.Find("newtyre2").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("newtyre2").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				GameObject.Find ("PickingSound").audio.Play ();
				
			}
			if (gameObject.transform.name == "Pipe") 
			{
				iTween.Stop( GameObject.Find("Pipe"));
				GameObject.Find("Pipe").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				GameObject.Find ("PickingSound").audio.Play ();
				Destroy (GameObject.Find("Pipe").GetComponent<ScaleBtnEffect12>());
				
			}
			if (gameObject.transform.name == "Soap") 
			{
				iTween.Stop( GameObject.Find("Soap"));
				GameObject.Find("Soap").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				GameObject.Find ("PickingSound").audio.Play ();
				Destroy (GameObject.Find("Soap").GetComponent<ScaleBtnEffect12>());
				
			}
			// The glass objects only play the pick-up sound here; their tween is stopped from
			// OnMouseDrag instead.
			if (gameObject.transform.name == "glass") 
			{
				GameObject.Find ("PickingSound").audio.Play ();
			}
			
			if (gameObject.transform.name == "glass1") 
			{
				GameObject.Find ("PickingSound").audio.Play ();

			}
		}



		// Raised after the pick-up handling, so subscribers already see the stopped animation and
		// the removed effect.
		if (ActionDownEvent != null) {
			ActionDownEvent ();	
		}
		
	}
	
	/// <summary>
	/// Called by Unity every frame while the button stays held after a press on this object. The
	/// object is moved first, then its new position is checked against target bounds, so each test
	/// uses this frame's position.
	/// </summary>
	private void OnMouseDrag()
	{
		// Same depth as at press time, so press and drag map the pointer through the same plane.
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
	
		// Sets the world position directly, with no physics; OnMouseUp later overrides it with
		// setPosOnUP unless this component has been removed by then.
		gameObject.transform.position = curPosition;

	

		// All drop, scrub and rinse rules below apply only in build index 3, matching the press
		// handling.
		if (Application.loadedLevel == 3) 
		{


			// Food items share one pattern: once the object's position is strictly inside the Rect
			// renderer's bounds on both axes, the item removes its own DDrag, stops its tween,
			// snaps to a fixed local position and hides Arrow1. Unity sends no further callbacks
			// to a destroyed component, so OnMouseUp does not run for that object afterwards and
			// the snap position stays.
			if (gameObject.transform.name == "Mango") 
			{
				
				
				
				// The test uses the object's position (pointer plus offset), not the pointer
				// itself, and uses strict comparisons, so a position exactly on an edge of the
				// bounds does not count.
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								// Destroy is deferred to the end of the frame, so the rest of this
								// call, including ActionMoveEvent, still runs in the frame the
								// drop happens.
								Destroy(GameObject.Find ("Mango").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Mango"));
								GameObject.Find ("Mango").transform.localPosition=new Vector2(3.403078f,1.131808f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								// Arrow1 is hidden with alpha 0 after its DownArrowEffect is
								// removed, so it stays invisible rather than being animated back
								// in.
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
								
							}
						}
					}
				}
				
			}
			
			
			
			if (gameObject.transform.name == "Banana") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Banana").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Banana"));
								GameObject.Find ("Banana").transform.localPosition=new Vector2(3.403078f,1.131808f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
							GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
								
							}
						}
					}
				}
				
				
				
			}
			
			if (gameObject.transform.name == "Apple") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Apple").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Apple"));
								GameObject.Find ("Apple").transform.localPosition=new Vector2(3.403078f,1.131808f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
							}
						}
					}
				}
			}
			
			
			
			if (gameObject.transform.name == "Cherry") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Cherry").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Cherry"));
								GameObject.Find ("Cherry").transform.localPosition=new Vector2(3.403078f,1.131808f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
							}
						}
					}
				}
			}
			
			
			if (gameObject.transform.name == "Choclate") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Choclate").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Choclate"));
								GameObject.Find ("Choclate").transform.localPosition=new Vector2(3.403078f,1.131808f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
							}
						}
					}
				}
			}
			
			
			if (gameObject.transform.name == "Cream1") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Cream1").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Cream1"));
								GameObject.Find ("Cream1").transform.localPosition=new Vector2(3.403078f,1.131808f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);								
							}
						}
					}
				}
			}
			
			if (gameObject.transform.name == "Strawbery") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Strawbery").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Strawbery"));
								GameObject.Find ("Strawbery").transform.localPosition=new Vector2(3.403078f,1.131808f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);								
							}
						}
					}
				}
			}
			
			
			
			if (gameObject.transform.name == "Sugar") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Sugar").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Sugar"));
								// Sugar snaps to its own local position and, unlike the other food
								// items, also sets GameManager.check5.
								GameObject.Find ("Sugar").transform.localPosition=new Vector2(2.816705f,1.264419f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
								GameManager.Instance.check5=true;
							}
						}
					}
				}
			}
			
			if (gameObject.transform.name == "Milk") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Milk").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Milk"));
								// Milk and Milk1 share a snap position different from the fruit
								// items.
								GameObject.Find ("Milk").transform.localPosition=new Vector2(2.086992f,1.024567f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);								
							}
						}
					}
				}
			}
			
			
			if (gameObject.transform.name == "Milk1") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Milk1").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Milk1"));
								GameObject.Find ("Milk1").transform.localPosition=new Vector2(2.086992f,1.024567f);
								Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
								GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
							}
						}
					}
				}
			}
            // Jug only snaps into place and leaves Arrow1 and its effect untouched.
            if (gameObject.transform.name == "Jug") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("Jug").GetComponent<DDrag>());
								iTween.Stop( GameObject.Find("Jug"));
								GameObject.Find ("Jug").transform.localPosition=new Vector2(3.098565f,0.3486611f);
							}
						}
					}
				}
			}
			
			// The brush tests three areas in turn: Rect for Mud3, then the Mud2 and Mud1 renderers
			// for their own layers. There is no else between them, so a position inside several
			// areas scrubs each of those layers in the same frame.
			if (gameObject.transform.name == "Brush") 
			{
				
				
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								// Particles and sound are started only when not already running,
								// so holding the brush over an area keeps one instance going;
								// OnMouseUp stops both.
								if(!GameObject.Find ("Brushparticles").particleSystem.isPlaying)
								{
									GameObject.Find ("Brushparticles").particleSystem.Play();
								}
								
								
								GameObject.Find ("Brushparticles").particleSystem.renderer.sortingOrder=33;
								iTween.Stop( GameObject.Find("Brush"));
								if(!GameObject.Find ("BrushSound").audio.isPlaying)
								{
									GameObject.Find ("BrushSound").audio.Play();
								}
								
								
								
							// Each frame inside the area lowers Mud3's alpha by 0.005 while it is
							// above 0.1. From 1.0 that takes about 180 frames ((1.0 − 0.1) /
							// 0.005); the next frame, with alpha at or below 0.1 but above 0,
							// finishes the layer.
							if(GameObject.Find ("Mud3").transform.GetComponent<tk2dSprite>().color.a>0.1f)     
								{
								Debug.Log("if");
									// The colour is rebuilt as white with the new alpha, so any
									// tint on the sprite is replaced by pure white.
									GameObject.Find("Mud3").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Mud3").transform.GetComponent<tk2dSprite>().color.a-0.005f);
								}
								else if(GameObject.Find("Mud3").transform.GetComponent<tk2dSprite>().color.a<=0.1f && GameObject.Find("Mud3").transform.GetComponent<tk2dSprite>().color.a>0f)
								{
									
									
									
									// Mud3 is forced to exactly 0 rather than left at its last
									// small alpha. Its completion sets check6, hides Arrows1 and
									// reports to Wash_Scene through brushfunction.
									GameObject.Find ("Mud3").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
									
									// Completion runs once: a cleared layer's alpha of 0 no longer
									// takes this branch on later frames.
									GameManager.Instance.check6=true;
									
									
									iTween.Stop( GameObject.Find("Brush"));
									GameObject.Find("Brush").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
									Destroy (GameObject.Find ("Arrows1").GetComponent<DownArrowEffect>());
									GameObject.Find ("Arrows1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
									GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().brushfunction();

								}
								
							}
						}
					}
				}
				
				// Mud2 uses its own renderer bounds as the target area, so scrubbing only counts
				// while the brush is over that layer.
				if (curPosition.x > GameObject.Find ("Mud2").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Mud2").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Mud2").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Mud2").renderer.bounds.max.y)
							{
								if(!GameObject.Find ("Brushparticles").particleSystem.isPlaying)
								{
									GameObject.Find ("Brushparticles").particleSystem.Play();
								}
								GameObject.Find ("Brushparticles").particleSystem.renderer.sortingOrder=33;
								iTween.Stop( GameObject.Find("Brush"));
								if(!GameObject.Find ("BrushSound").audio.isPlaying)
								{
									GameObject.Find ("BrushSound").audio.Play();
								}
								
								
								
								if(GameObject.Find ("Mud2").transform.GetComponent<tk2dSprite>().color.a>0.1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Mud2").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Mud2").transform.GetComponent<tk2dSprite>().color.a-0.005f);
								}
								else if(GameObject.Find("Mud2").transform.GetComponent<tk2dSprite>().color.a<=0.1f && GameObject.Find("Mud2").transform.GetComponent<tk2dSprite>().color.a>0f)
								{
									
									
									
									GameObject.Find ("Mud2").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
									
									// Mud2 completion sets check5 and hides the Arrows sprite,
									// whereas Mud3 uses check6 with Arrows1 and Mud1 uses check7.
									GameManager.Instance.check5=true;
									
								iTween.Stop( GameObject.Find("Brush"));
									GameObject.Find("Brush").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
									Destroy (GameObject.Find ("Arrows").GetComponent<DownArrowEffect>());
									
									GameObject.Find ("Arrows").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
									GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().brushfunction();
									
								}
								
							}
						}
					}
				}
				
				
				// Mud1 is scrubbed the same way, by 0.005 a frame inside its own bounds.
				if (curPosition.x > GameObject.Find ("Mud1").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Mud1").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Mud1").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Mud1").renderer.bounds.max.y)
							{
								if(!GameObject.Find ("Brushparticles").particleSystem.isPlaying)
								{
									GameObject.Find ("Brushparticles").particleSystem.Play();
								}
								
								GameObject.Find ("Brushparticles").particleSystem.renderer.sortingOrder=33;
								iTween.Stop( GameObject.Find("Brush"));
								if(!GameObject.Find ("BrushSound").audio.isPlaying)
								{
									GameObject.Find ("BrushSound").audio.Play();
								}
								
								
								if(GameObject.Find ("Mud1").transform.GetComponent<tk2dSprite>().color.a>0.1f)     
								{
									Debug.Log("if");
									GameObject.Find("Mud1").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Mud1").transform.GetComponent<tk2dSprite>().color.a-0.005f);
								}
								else if(GameObject.Find("Mud1").transform.GetComponent<tk2dSprite>().color.a<=0.1f && GameObject.Find("Mud1").transform.GetComponent<tk2dSprite>().color.a>0f)
								{
									GameObject.Find ("Mud1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
									
									// Mud1 completion sets check7 and calls brushfunction but
									// leaves the arrow sprites as they are.
									GameManager.Instance.check7=true;
								iTween.Stop( GameObject.Find("Brush"));
									GameObject.Find("Brush").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
									// The brush keeps its DDrag after any layer is cleared, so it
									// can go on to the remaining layers; each cleared layer calls
									// brushfunction once.
									GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().brushfunction();
									
									
								}
								
							}
						}
					}
				}
				
				
				
				
				
			}
			
			// Soap works the other way round: while inside Rect it raises the alpha of four soap
			// layers by 0.005 a frame until each is no longer below 1. From 0 that takes about 200
			// frames, and the soap finishes when all four layers are full.
			if (gameObject.transform.name == "Soap") 
			{
				
				
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
								if(!GameObject.Find ("SoapParticles").particleSystem.isPlaying)
								{
									GameObject.Find ("SoapParticles").particleSystem.Play();
								}
								
								// SoapParticles draw at sorting order 77 while soaping; OnMouseUp
								// stops them and the soap sound.
								GameObject.Find ("SoapParticles").particleSystem.renderer.sortingOrder=77;
								iTween.Stop( GameObject.Find("Brush"));
								if(!GameObject.Find ("SoapSound").audio.isPlaying)
								{
									GameObject.Find ("SoapSound").audio.Play();
								}
								
							
								
								if(GameObject.Find ("Soaplayer").transform.GetComponent<tk2dSprite>().color.a<1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Soaplayer").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Soaplayer").transform.GetComponent<tk2dSprite>().color.a+0.005f);
								}
								
								
								
								if(GameObject.Find ("Soaplayer2").transform.GetComponent<tk2dSprite>().color.a<1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Soaplayer2").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Soaplayer2").transform.GetComponent<tk2dSprite>().color.a+0.005f);
								}

								
								if(GameObject.Find ("Soaplayer3").transform.GetComponent<tk2dSprite>().color.a<1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Soaplayer3").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Soaplayer3").transform.GetComponent<tk2dSprite>().color.a+0.005f);
								}
								
								
								if(GameObject.Find ("Soaplayer1").transform.GetComponent<tk2dSprite>().color.a<1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Soaplayer1").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Soaplayer").transform.GetComponent<tk2dSprite>().color.a+0.005f);
								}
								else if(GameObject.Find("Soaplayer1").transform.GetComponent<tk2dSprite>().color.a>=0.8f)
								{
									// Reached only once Soaplayer1 is no longer below 1.
									// Completion then also needs Soaplayer, Soaplayer2 and
									// Soaplayer3 at 0.8 or more, and all four are forced to
									// exactly 1.
									if(GameObject.Find("Soaplayer").transform.GetComponent<tk2dSprite>().color.a>=0.8f)
									{
										if(GameObject.Find("Soaplayer2").transform.GetComponent<tk2dSprite>().color.a>=0.8f)
										{
											if(GameObject.Find("Soaplayer3").transform.GetComponent<tk2dSprite>().color.a>=0.8f)
											{
												GameObject.Find ("Soaplayer").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
												GameObject.Find ("Soaplayer1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
												GameObject.Find ("Soaplayer2").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
												GameObject.Find ("Soaplayer3").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
												
												// Soap completion sets check6, the same flag the
												// brush, hose and towel set, and calls
												// soapfunction, which takes DDrag off the soap.
												GameManager.Instance.check6=true;
												// Particles and sound stop here at completion
												// instead of waiting for the release.
												GameObject.Find ("SoapParticles").particleSystem.Stop();
												GameObject.Find ("SoapSound").audio.Stop();
												iTween.Stop( GameObject.Find("Soap"));
												GameObject.Find("Soap").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
												GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().soapfunction();
												
											}
										}
									}
								}
								
							}
						}
					}
				}
			}
			
			// The hose uses Rect123 as its area and rinses the soap off. Each frame, any layer
			// above 0.1 loses alpha: Soaplayer 0.005, Soaplayer1 0.008, Soaplayer2 0.005,
			// Soaplayer3 0.05. Each of those steps adds 0.004 to Waterlayer121, and the first
			// three also take 0.005 off Mud.
			if (gameObject.transform.name == "Pipe") 
			{
				
				
				if (curPosition.x > GameObject.Find ("Rect123").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect123").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect123").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect123").renderer.bounds.max.y)
							{
								
								
								
								if(!GameObject.Find ("pipeparticles").particleSystem.isPlaying)
								{
									GameObject.Find ("pipeparticles").particleSystem.Play();
								}
								
								// Sorting order 333 while spraying; OnMouseUp sets it back to 33
								// when the hose is released.
								GameObject.Find ("pipeparticles").particleSystem.renderer.sortingOrder=333;
								
								
								iTween.Stop( GameObject.Find("Pipe"));
								if(!GameObject.Find ("WaterSound").audio.isPlaying)
								{
									GameObject.Find ("WaterSound").audio.Play();
								}
								
								
								// From 1.0, Soaplayer3 reaches 0.1 in about 18 frames, Soaplayer1
								// in about 113 and the other two in about 180. While all four are
								// still rinsing, the water layer rises by 0.016 a frame.
								if(GameObject.Find ("Soaplayer").transform.GetComponent<tk2dSprite>().color.a>0.1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Soaplayer").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Soaplayer").transform.GetComponent<tk2dSprite>().color.a-0.005f);
									GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color.a+0.004f);
									GameObject.Find("Mud").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Mud").transform.GetComponent<tk2dSprite>().color.a-0.005f);
								}
								
								
								if(GameObject.Find ("Soaplayer1").transform.GetComponent<tk2dSprite>().color.a>0.1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Soaplayer1").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Soaplayer1").transform.GetComponent<tk2dSprite>().color.a-0.008f);
									GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color.a+0.004f);
									GameObject.Find("Mud").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Mud").transform.GetComponent<tk2dSprite>().color.a-0.005f);
								}
								
								
								if(GameObject.Find ("Soaplayer2").transform.GetComponent<tk2dSprite>().color.a>0.1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Soaplayer2").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Soaplayer2").transform.GetComponent<tk2dSprite>().color.a-0.005f);
									GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color.a+0.004f);
									GameObject.Find("Mud").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Mud").transform.GetComponent<tk2dSprite>().color.a-0.005f);
								}
								
								
								
								// Completion is only checked in the else of Soaplayer3, so it
								// waits for Soaplayer3 to fall to 0.1 and then for the other
								// three. The frame all four are at or below 0.1 makes the water
								// fully visible and the mud and soap invisible.
								if(GameObject.Find ("Soaplayer3").transform.GetComponent<tk2dSprite>().color.a>0.1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Soaplayer3").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Soaplayer3").transform.GetComponent<tk2dSprite>().color.a-0.05f);
									GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color.a+0.004f);
								}
								else if(GameObject.Find("Soaplayer3").transform.GetComponent<tk2dSprite>().color.a<=0.1f)
								{
									
									
									
									if(GameObject.Find("Soaplayer2").transform.GetComponent<tk2dSprite>().color.a<=0.1f)
									{
										
										
										
										
										
										if(GameObject.Find("Soaplayer1").transform.GetComponent<tk2dSprite>().color.a<=0.1f)
										{
											
											if(GameObject.Find("Soaplayer").transform.GetComponent<tk2dSprite>().color.a<=0.1f)
											{
												// Values are forced to exact 1 and 0 so the final
												// look does not depend on how far the last frame's
												// steps overshot.
												GameObject.Find ("Waterlayer121").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
												
												
												GameObject.Find ("Mud").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
												
												
												GameObject.Find ("Soaplayer3").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
												GameObject.Find ("Soaplayer2").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
												GameObject.Find ("Soaplayer1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
												GameObject.Find ("Soaplayer").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
												GameManager.Instance.check6=true;
												GameObject.Find ("pipeparticles").particleSystem.Stop();
												GameObject.Find ("WaterSound").audio.Stop();
												
												iTween.Stop( GameObject.Find("Pipe"));
												
												GameObject.Find("Pipe").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
												// Removing DDrag ends the hose interaction;
												// Wash_Scene.pipefunction then takes over.
												Destroy(GameObject.Find ("Pipe").GetComponent<DDrag>());
												
												GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().pipefunction();
												
												
											}
											 
										}
									}
									
								}
								
								
							}
						}
					}
				}
			}
			
			
			// The towel dries Waterlayer121 inside Rect, lowering its alpha by 0.005 a frame while
			// it is above 0.1; from 1.0 that is about 180 frames.
			if (gameObject.transform.name == "Towel") 
			{
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y)
							{
							
								
								iTween.Stop( GameObject.Find("Towel"));
								
								if(!GameObject.Find ("TowelSound").audio.isPlaying)
								{
									GameObject.Find ("TowelSound").audio.Play();
								}
								
								
								if(GameObject.Find ("Waterlayer121").transform.GetComponent<tk2dSprite>().color.a>0.1f)     
								{
									
									Debug.Log("if");
									GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color= new Color(1.0f,1.0f,1.0f,GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color.a-0.005f);
								}
								else if(GameObject.Find("Waterlayer121").transform.GetComponent<tk2dSprite>().color.a<=0.1f)
								{
									
									
									
									// This branch has no lower bound, so if the water layer is
									// already at or below 0.1 when the towel first enters Rect,
									// the towel completes on that first frame.
									GameObject.Find ("Waterlayer121").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
									
									GameManager.Instance.check6=true;
									
									
									
									// Removing the towel's DDrag makes completion, and the
									// towelfunction call, happen only once.
									Destroy(GameObject.Find ("Towel").GetComponent<DDrag>());
									iTween.Stop( GameObject.Find("Towel"));
									
									GameObject.Find("Towel").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
									
									GameObject.Find ("TowelSound").audio.Stop();
									GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().towelfunction();
									
									
									
								}
								
							}
						}
					}
				}
			}
			
			
			// Tyre and glass items stop their tween every drag frame. They count as dropped once
			// their position is strictly inside BG's renderer bounds; they then remove their own
			// DDrag and call their own Wash_Scene method.
			if (gameObject.transform.name == "newtyre") 
			{
				iTween.Stop( GameObject.Find("newtyre"));
				if (curPosition.x > GameObject.Find ("BG").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("BG").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("BG").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("BG").renderer.bounds.max.y)
							{
								// With DDrag gone, OnMouseUp no longer runs for this tyre, so it
								// stays where it was dropped.
								Destroy(GameObject.Find ("newtyre").GetComponent<DDrag>());
								
								GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().tyresfunction();
							}
						}
					}
				}
				
			}
			
			
			
			if (gameObject.transform.name == "newtyre1") 
			{
				iTween.Stop( GameObject.Find("newtyre1"));
				if (curPosition.x > GameObject.Find ("BG").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("BG").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("BG").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("BG").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("newtyre1").GetComponent<DDrag>());
								
								GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().tyresfunction1();
							}
						}
					}
				}
				
			}
			
			
			// The glass follows the same BG drop rule, with extra placement before Wash_Scene is
			// told.
			if (gameObject.transform.name == "glass") 
			{
				iTween.Stop( GameObject.Find("glass"));
				
				if (curPosition.x > GameObject.Find ("BG").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("BG").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("BG").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("BG").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("glass").GetComponent<DDrag>());
								
								
							
								
								// Glass scale and position depend on GameManager.i_selectedChar: 1
								// sets the scale only, 2 and 3 set both, and any other value
								// leaves the transform as dragged. These run before glassfunction,
								// so it sees the final transform.
								if(GameManager.Instance.i_selectedChar == 1)
								{

									GameObject.Find ("glass").transform.localScale=new Vector3(1f,1f,1f);
								}
								if(GameManager.Instance.i_selectedChar == 2)
								{
									GameObject.Find ("glass").transform.localPosition=new Vector2 (0.8817655f,0.3614447f);
									GameObject.Find ("glass").transform.localScale=new Vector3(1f,1.75f,1f);

								}
								if(GameManager.Instance.i_selectedChar == 3)
								{
									GameObject.Find ("glass").transform.localPosition=new Vector2(0.2879975f,0.3031069f);
									GameObject.Find ("glass").transform.localScale=new Vector3(1.2f,1.4f,1f);

								}
						
								
								
					
								GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().glassfunction();
							}
						}
					}
				}
				
			}
			
			
			
			
			
			if (gameObject.transform.name == "glass1") 
			{
				iTween.Stop( GameObject.Find("glass1"));
				if (curPosition.x > GameObject.Find ("BG").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("BG").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("BG").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("BG").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("glass1").GetComponent<DDrag>());
								
							
								
								// glass1 always resets its scale to 1 before glassfunction1,
								// whatever the selected character.
								GameObject.Find ("glass1").transform.localScale=new Vector3(1f,1f,1f);
								GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().glassfunction1();
							}
						}
					}
				}
				
			}
			
			
			
			
			
			
			// newtyre2 follows the same BG drop rule and calls tyresfunction2.
			if (gameObject.transform.name == "newtyre2") 
			{
				iTween.Stop( GameObject.Find("newtyre2"));
				if (curPosition.x > GameObject.Find ("BG").renderer.bounds.min.x) 
				{
					if(curPosition.x < GameObject.Find ("BG").renderer.bounds.max.x)
					{
						
						if(curPosition.y > GameObject.Find ("BG").renderer.bounds.min.y)
						{
							if(curPosition.y < GameObject.Find ("BG").renderer.bounds.max.y)
							{
								Destroy(GameObject.Find ("newtyre2").GetComponent<DDrag>());
								
								GameObject.Find ("Wash_Scene").GetComponent<Wash_Scene>().tyresfunction2();
							}
						}
					}
				}
				
			}
			
		}
		


		// ActionMoveEvent fires on every drag frame, in any scene, after the object has moved and
		// any drop handling has run.
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();	
		}
		
	}


	

	
	/// <summary>
	/// Called by Unity when the button is released after a press on this object, and only while
	/// this component is still attached. The object first returns to setPosOnUP, so an item not yet
	/// dropped on a target goes back to where it was picked up.
	/// </summary>
	private void OnMouseUp()
	{
		gameObject.transform.position=setPosOnUP;
	
		// Release handling is limited to build index 3, matching the press and drag rules.
		if (Application.loadedLevel == 3) 
		{
		
			// Brush and Soap get ScaleBtnEffect12 back, undoing its removal on press. Their
			// particles and sound stop, because those were only started from drag frames.
			if (gameObject.transform.name == "Brush") 
			{
				GameObject.Find("Brush").AddComponent<ScaleBtnEffect12>();
				GameObject.Find ("Brushparticles").particleSystem.Stop();
				GameObject.Find ("BrushSound").audio.Stop();
				GameObject.Find("Brush").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
			}
			
			if (gameObject.transform.name == "Soap") 
			{
				GameObject.Find("Soap").AddComponent<ScaleBtnEffect12>();
				GameObject.Find ("SoapParticles").particleSystem.Stop();
				GameObject.Find ("SoapSound").audio.Stop();
				GameObject.Find("Soap").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				
			}
			// Food items that reach this branch shrink to 0.7, show the next arrow in the
			// sequence, remove the DownArrowEffect from both arrows, hide Arrow1 and rotate Cap
			// back to z 0 over 0.2 seconds with linear easing. Apple, Banana, Cherry and Strawbery
			// all show Arrow.
			if (gameObject.transform.name == "Apple") 
			{
				iTween.Stop (GameObject.Find("Arrow1"));
				
				GameObject.Find("Apple").transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Apple").GetComponent<ScaleBtnEffect12>();
				Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>());
				iTween.RotateTo(GameObject.Find("Cap"),iTween.Hash("z",0f,"time",0.2f,"easetype",iTween.EaseType.linear));
				
			}
			// The hose's particles and sound stop on release, its sorting order returns to 33 from
			// the 333 used while spraying, and ScaleBtnEffect12 is added back.
			if (gameObject.transform.name == "Pipe") 
			{
				GameObject.Find ("pipeparticles").particleSystem.Stop();
				GameObject.Find ("pipeparticles").particleSystem.renderer.sortingOrder=33;
				GameObject.Find("Pipe").AddComponent<ScaleBtnEffect12>();
				GameObject.Find ("WaterSound").audio.Stop();
			}
			
			// Only newtyre among the tyres gets ScaleBtnEffect12 back on release.
			if (gameObject.transform.name == "newtyre") 
			{
				GameObject.Find("newtyre").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("newtyre").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
			}
			
			if (gameObject.transform.name == "Banana") 
			{
				iTween.Stop (GameObject.Find("Arrow1"));
				
				GameObject.Find("Banana").transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Banana").GetComponent<ScaleBtnEffect12>();
				Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>());
				
				iTween.RotateTo(GameObject.Find("Cap"),iTween.Hash("z",0f,"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			if (gameObject.transform.name == "Cherry") 
			{
				iTween.Stop (GameObject.Find("Arrow1"));
				
				GameObject.Find("Cherry").transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Cherry").GetComponent<ScaleBtnEffect12>();
				Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>());
				
				iTween.RotateTo(GameObject.Find("Cap"),iTween.Hash("z",0f,"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			if (gameObject.transform.name == "Strawbery") 
			{
				iTween.Stop (GameObject.Find("Arrow1"));
				
				GameObject.Find("Strawbery").transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Strawbery").GetComponent<ScaleBtnEffect12>();
				Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>());
				
				iTween.RotateTo(GameObject.Find("Cap"),iTween.Hash("z",0f,"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			// Cream1 shows Arrow4 and rotates Cap but keeps its current scale.
			if (gameObject.transform.name == "Cream1") 
			{
				iTween.Stop (GameObject.Find("Arrow1"));
				GameObject.Find ("Arrow4").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Cream1").GetComponent<ScaleBtnEffect12>();
				Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				Destroy (GameObject.Find ("Arrow4").GetComponent<DownArrowEffect>());
				
				iTween.RotateTo(GameObject.Find("Cap"),iTween.Hash("z",0f,"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			
			// Sugar shrinks to 0.7, shows Arrow5 and rotates Cap.
			if (gameObject.transform.name == "Sugar") 
			{
				iTween.Stop (GameObject.Find("Arrow1"));
				GameObject.Find ("Sugar").transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				GameObject.Find ("Arrow5").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Cream1").GetComponent<ScaleBtnEffect12>();
				Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				Destroy (GameObject.Find ("Arrow5").GetComponent<DownArrowEffect>());
				
				iTween.RotateTo(GameObject.Find("Cap"),iTween.Hash("z",0f,"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			// Milk and Milk1 show Arrow2 and Arrow6 respectively; neither rotates Cap.
			if (gameObject.transform.name == "Milk") 
			{
				iTween.Stop (GameObject.Find("Arrow1"));
				GameObject.Find ("Milk").transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Mango").GetComponent<ScaleBtnEffect12>();
				Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				Destroy (GameObject.Find ("Arrow2").GetComponent<DownArrowEffect>());
			}
			
			if (gameObject.transform.name == "Milk1") 
			{
				iTween.Stop (GameObject.Find("Arrow1"));
				GameObject.Find ("Milk1").transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				GameObject.Find ("Arrow6").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Milk1").GetComponent<ScaleBtnEffect12>();
				Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				Destroy (GameObject.Find ("Arrow6").GetComponent<DownArrowEffect>());
			}
		    if (gameObject.transform.name == "Jug") 
			{
				
			}
			
			
			
			
		}

			// ActionUpEvent fires after the snap back, so listeners see the object already at
			// setPosOnUP.
			if (ActionUpEvent != null) {
			ActionUpEvent ();	
			}

	}
}
