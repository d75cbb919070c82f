/*
 * Reacts to 2D trigger contacts on this object according to the name of the object touched.
 * Garbage pieces are attached to the picktool and counted, while crack targets stop or start the
 * drill tools and hide their hint arrows. Start clears the shared GameManager counter and check
 * flags, and the trigger branches then raise them one task at a time. Garbage branches hand off to
 * Wash_Scene.garbagefunction and the Cracks branches to Wash_Scene.drillfunction. A drilling run
 * loops the Drill along a named path until drillLooped schedules stopdrilling, and addeffect hides
 * the piece held in other1 and sends the Basket off once counter reaches 6.
 */
using UnityEngine;

public class CollisionScript123 : MonoBehaviour {
	public	int		counter;
	/// <summary>
	/// Holds the object from the latest garbage branch; addeffect reads it, so addeffect needs at
	/// least one garbage contact to have happened first.
	/// </summary>
	public	GameObject		other1;
	// Use this for initialization
	void Start () {
	// Resets the shared progress state whenever this component starts, so the scene begins with
	// counter at 0 and no task flags set.
	GameManager.Instance.counter=0;
	GameManager.Instance.check24=false;
	GameManager.Instance.check23=false;
	GameManager.Instance.check25=false;
	GameManager.Instance.check1 = false;
	GameManager.Instance.check2 = false;
	GameManager.Instance.check3 = false;
	GameManager.Instance.check4 = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// The branches compare the touched object's name, and since the names all differ, one
		// contact matches at most one branch. Removing DDrag from picktool ends dragging, and
		// removing the garbage's BoxCollider2D keeps that piece from triggering again.
		if(other.gameObject.name=="Garbage")
		{
			Destroy(GameObject.Find("picktool").GetComponent<DDrag>());
			Destroy(GameObject.Find("Garbage").GetComponent<BoxCollider2D>());
			other1 = other.gameObject;

			Destroy(GameObject.Find("picktool").GetComponent<ScaleBtnEffect12>());
			Destroy(GameObject.Find("Garbage").GetComponent<ScaleBtnEffect12>());
			Destroy(GameObject.Find("Garbage").GetComponent<iTween>());
			GameManager.Instance.counter++;

			GameManager.Instance.check1 = true;
			// The snap spot depends on the selected character: 1 has its own position, 2, 3 and 4
			// share one, and any other value leaves picktool where the contact happened.
			if(GameManager.Instance.i_selectedChar == 1){
				GameObject.Find("picktool").transform.localPosition = new Vector2(1.68041f,0.3335924f);
			}
			if(GameManager.Instance.i_selectedChar == 2){
				GameObject.Find("picktool").transform.localPosition = new Vector2(1.226367f,-0.6234477f);
			}
			if(GameManager.Instance.i_selectedChar == 3){
				GameObject.Find("picktool").transform.localPosition = new Vector2(1.226367f,-0.6234477f);
			}
			if(GameManager.Instance.i_selectedChar == 4){
				GameObject.Find("picktool").transform.localPosition = new Vector2(1.226367f,-0.6234477f);
			}
			// Shakes picktool's scale by 0.1 on x and y for 1 s after a 0.2 s delay.
			iTween.ShakeScale(GameObject.Find("picktool"),iTween.Hash("x", .1f,"y",.1f,"time",1f,"easetype",iTween.EaseType.linear,"delay",.2f));
			// Parenting the piece to picktool makes it move with the tool from here on.
			GameObject.Find("Garbage").transform.parent = GameObject.Find("picktool").transform;

			// Runs after counter and check1 are raised, so garbagefunction sees this piece already
			// counted.
			GameObject.Find("Wash_Scene").GetComponent<Wash_Scene>().garbagefunction();
			
		}
		if(other.gameObject.name=="Garbage1")
		{
			Destroy(GameObject.Find("picktool").GetComponent<DDrag>());
			Destroy(other.gameObject.GetComponent<BoxCollider2D>());
			other1 = other.gameObject;
			
			Destroy(GameObject.Find("picktool").GetComponent<ScaleBtnEffect12>());
			Destroy(GameObject.Find("Garbage1").GetComponent<ScaleBtnEffect12>());
			Destroy(GameObject.Find("Garbage1").GetComponent<iTween>());
			GameManager.Instance.counter++;
			GameManager.Instance.check2 = true;
			GameObject.Find("picktool").transform.localPosition = new Vector2(-2.327497f,-0.3442154f);
			iTween.ShakeScale(GameObject.Find("picktool"),iTween.Hash("x", .1f,"y",.1f,"time",1f,"easetype",iTween.EaseType.linear,"delay",.2f));
			GameObject.Find("Garbage1").transform.parent = GameObject.Find("picktool").transform;
			// Unlike Garbage and Garbage2, this piece is also rotated and given sorting order 78
			// once held; Garbage3 does the same.
			GameObject.Find("Garbage1").transform.localRotation = Quaternion.Euler(-8.537736f,18.55f,238.2f);
			GameObject.Find("Garbage1").GetComponent<tk2dSprite>().SortingOrder=78;
			GameObject.Find("Wash_Scene").GetComponent<Wash_Scene>().garbagefunction();
			
		}
		if(other.gameObject.name=="Garbage2")
		{
			Destroy(GameObject.Find("picktool").GetComponent<DDrag>());
			Destroy(other.gameObject.GetComponent<BoxCollider2D>());
			other1 = other.gameObject;
			
			Destroy(GameObject.Find("picktool").GetComponent<ScaleBtnEffect12>());
			Destroy(GameObject.Find("Garbage2").GetComponent<ScaleBtnEffect12>());
			GameManager.Instance.counter++;
			GameManager.Instance.check3 = true;

			Destroy(GameObject.Find("Garbage2").GetComponent<iTween>());
			GameObject.Find("picktool").transform.localPosition = new Vector2(-2.563257f,-1.810343f);
			iTween.ShakeScale(GameObject.Find("picktool"),iTween.Hash("x", .1f,"y",.1f,"time",1f,"easetype",iTween.EaseType.linear,"delay",.2f));
			GameObject.Find("Garbage2").transform.parent = GameObject.Find("picktool").transform;
			GameObject.Find("Wash_Scene").GetComponent<Wash_Scene>().garbagefunction();
			
		}
		
		if(other.gameObject.name=="Garbage3")
		{
			Destroy(GameObject.Find("picktool").GetComponent<DDrag>());
			Destroy(other.gameObject.GetComponent<BoxCollider2D>());
			other1 = other.gameObject;
			GameManager.Instance.check4 = true;
			Destroy(other1.gameObject.GetComponent<ScaleBtnEffect12>());
			Destroy(GameObject.Find("picktool").GetComponent<ScaleBtnEffect12>());
			Destroy(GameObject.Find("Garbage3").GetComponent<ScaleBtnEffect12>());
			GameManager.Instance.counter++;
			Destroy(GameObject.Find("Garbage3").GetComponent<iTween>());
			GameObject.Find("picktool").transform.localPosition = new Vector2(2.269808f,-1.758771f);
			iTween.ShakeScale(GameObject.Find("picktool"),iTween.Hash("x", .1f,"y",.1f,"time",1f,"easetype",iTween.EaseType.linear,"delay",.2f));
			GameObject.Find("Garbage3").transform.parent = GameObject.Find("picktool").transform;
			GameObject.Find("Garbage3").transform.localRotation = Quaternion.Euler(-8.537736f,18.55f,238.2f);
			GameObject.Find("Garbage3").GetComponent<tk2dSprite>().SortingOrder=78;
			GameObject.Find("Wash_Scene").GetComponent<Wash_Scene>().garbagefunction();
			
		}
		// Crack1 is the DrillMachine's target: its drag and collider and the crack's collider are
		// removed, its tween is stopped, and it snaps to a fixed spot.
		if(other.gameObject.name=="Crack1")
		{
			Destroy(GameObject.Find("DrillMachine").GetComponent<DDrag>());
			Destroy(GameObject.Find("DrillMachine").GetComponent<BoxCollider2D>());
			Destroy(GameObject.Find("Crack1").GetComponent<BoxCollider2D>());
			iTween.Stop(GameObject.Find("DrillMachine"));
			GameManager.Instance.check23 = true;
			iTween.Stop(GameObject.Find("Arrow2"));
			// Arrow2 is hidden by both zero alpha and zero scale instead of being destroyed, so
			// the object still exists for later GameObject.Find calls.
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			GameObject.Find("Arrow2").transform.localScale= new Vector3(0f,0f,0f);
			GameObject.Find("DrillMachine").transform.localPosition = new Vector2(2.360605f,-0.1825588f);
		}
		// Cracks1 and Cracks3 start a drilling run with the Drill: particles and sound play, the
		// crack shrinks to zero scale over 2 s, and the Drill follows a looping path.
		if(other.gameObject.name=="Cracks1")
			{
				Destroy(GameObject.Find("Drill").GetComponent<DDrag>());
				Destroy(GameObject.Find("Drill").GetComponent<BoxCollider2D>());
				Destroy(GameObject.Find("Cracks1").GetComponent<BoxCollider2D>());
				GameObject.Find("Drillingparticles").particleSystem.Play();
				GameObject.Find("Drillingparticles").particleSystem.renderer.sortingOrder =33;
				GameObject.Find("DrillingSound").audio.Play();
				iTween.Stop(GameObject.Find("Drill"));
				GameManager.Instance.check24 = true;
				iTween.Stop(GameObject.Find("Arrow3"));
				GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
				GameObject.Find("Arrow3").transform.localScale= new Vector3(0f,0f,0f);
				// The crack's collider is already removed above, so shrinking it only changes what
				// is shown.
				iTween.ScaleTo(GameObject.Find("Cracks1"),iTween.Hash("x",0f, "y",0f, "time" ,2f, "easetype",iTween.EaseType.linear));
				// Loops along path2 every 6 s. On each loop completion iTween calls drillLooped
				// on this object by name, so that method name must not change.
				iTween.MoveTo(GameObject.Find("Drill"),iTween.Hash("path",iTweenPath.GetPath("path2"),"time",6f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.loop,"oncomplete","drillLooped","oncompletetarget",gameObject));

				GameObject.Find("Wash_Scene").GetComponent<Wash_Scene>().drillfunction();
			}

		// Differs from Cracks1 by snapping the Drill to a fixed start before the path move, using
		// path3 and Arrow4, and raising check25 instead of check24.
		if(other.gameObject.name=="Cracks3")
		{
			Destroy(GameObject.Find("Drill").GetComponent<DDrag>());
			Destroy(GameObject.Find("Drill").GetComponent<BoxCollider2D>());
			Destroy(GameObject.Find("Cracks3").GetComponent<BoxCollider2D>());
			iTween.Stop(GameObject.Find("Drill"));
			GameManager.Instance.check25 = true;
			iTween.Stop(GameObject.Find("Arrow4"));
			GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			GameObject.Find("Arrow4").transform.localScale= new Vector3(0f,0f,0f);
			GameObject.Find("Drillingparticles").particleSystem.Play();
			GameObject.Find("Drillingparticles").particleSystem.renderer.sortingOrder =33;
			GameObject.Find("DrillingSound").audio.Play();
			GameObject.Find("Drill").transform.localPosition = new Vector2(2.620125f,-1.391598f);
			iTween.ScaleTo(GameObject.Find("Cracks3"),iTween.Hash("x",0f, "y",0f, "time" ,2f, "easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("Drill"),iTween.Hash("path",iTweenPath.GetPath("path3"),"time",6f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.loop,"oncomplete","drillLooped","oncompletetarget",gameObject));
			
			// Runs after check25 is set, so drillfunction sees this crack as done.
			GameObject.Find("Wash_Scene").GetComponent<Wash_Scene>().drillfunction();
		}
	}
	void nextss()
	{

	}
	 void drillLooped()
	{
		// Invoke is by string name, so renaming stopdrilling breaks this call. Because the
		// path loops, each 6 s completion queues another call 1.3 s later.
		Invoke("stopdrilling",1.3f);

	}
	/// <summary>
	/// Ends a drilling run. With the 6 s path, the first loop completes at 6 s, so this runs at 7.3
	/// s. It parks the Drill at its rest spot, stops particles and sound, and stops the looping
	/// tween, so no further drillLooped calls follow. Adding DDrag back makes the Drill draggable
	/// again.
	/// </summary>
	void stopdrilling()
	{
		GameObject.Find("Drill").transform.localPosition = new Vector2(0.1173932f,-2.309709f);
		GameObject.Find("Drillingparticles").particleSystem.Stop();
		GameObject.Find("DrillingSound").audio.Stop();
		iTween.Stop(GameObject.Find("Drill"));
		GameObject.Find("Drill").AddComponent<DDrag>();
	}
	/// <summary>
	/// Acts on the most recently attached garbage piece through other1. It stops that piece's
	/// tweens and hides it by zero scale and zero alpha rather than destroying it, then plays the
	/// basket particles and sound.
	/// </summary>
	void addeffect()
	{
		iTween.Stop(other1.gameObject);
		Destroy(other1.gameObject.GetComponent<ScaleBtnEffect12>());
		other1.gameObject.transform.localScale =  new Vector3(0f,0f,0f);
		other1.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("Basketparticles").particleSystem.renderer.sortingOrder =80;
		GameObject.Find("Basketparticles").particleSystem.Play();
		GameObject.Find("MoveSound1").audio.Play();
		// The Basket moves to x = 9 over 1 s only when counter equals exactly 6; any other value
		// leaves it in place.
		if(GameManager.Instance.counter == 6)
		{
			iTween.MoveTo(GameObject.Find("Basket"),iTween.Hash("x",9f,"time",1f,"easetype",iTween.EaseType.linear,"delay",.2f));
		}
	}

}
