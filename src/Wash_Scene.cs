/*
 * Runs a ship-washing scene as a fixed chain of tool steps, where the callback that ends one step
 * unlocks the next. Start clears the shared GameManager flags, lays out the sprites for the ship
 * number in i_selectedChar, and slides in the first four step buttons. Each step follows one
 * pattern: a ButtonNAction tweens a tool to a work spot, a completion callback makes it draggable,
 * a public function called on a drop sends the tool away, and a playstars method enables the next
 * button. GameManager holds the cross-scene state: the check flags, the ship number and the chosen
 * flag. Callbacks are bound by method name through iTween oncomplete and Invoke, so renaming any
 * of these private methods breaks the chain.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


/// <summary>
/// Objects are looked up by name with GameObject.Find on every use, and Find only returns active
/// objects, so every named object must stay active in the scene; this class hides things by zero
/// scale or zero alpha instead of deactivating them.
/// </summary>
public class Wash_Scene : MonoBehaviour
{
	private void Start()
	{
        ShowAds.Instance.ShowLeadboltAlert();
        //Cheked Array cleaning
        #region

        GameManager.Instance.Test2 = false;
        // The shared step flags are cleared so that flags left from an earlier visit cannot pass
        // the all-done checks in garbagefunction, brushfunction, drillfunction, the tyre actions
        // and removecracks before the player has acted.
        GameManager.Instance.Test1 = false;
        GameManager.Instance.check1 = false;
        GameManager.Instance.Test3 = false;
        GameManager.Instance.Test4 = false;
        GameManager.Instance.Test5 = false;
        GameManager.Instance.Test6 = false;
        GameManager.Instance.Test7 = false;
        GameManager.Instance.Test8 = false;
        GameManager.Instance.Test9 = false;
        GameManager.Instance.Test10 = false;
        GameManager.Instance.check1 = false;
        GameManager.Instance.check2 = false;
        GameManager.Instance.check3 = false;
        GameManager.Instance.check4 = false;
        GameManager.Instance.check5 = false;
        GameManager.Instance.check6 = false;
        GameManager.Instance.check7 = false;
        GameManager.Instance.check8 = false;
        GameManager.Instance.check9 = false;
        GameManager.Instance.check10 = false;
        GameManager.Instance.check11 = false;
        GameManager.Instance.check12 = false;
        GameManager.Instance.check13 = false;
        GameManager.Instance.check14 = false;
        GameManager.Instance.check15 = false;
        GameManager.Instance.check16 = false;
        GameManager.Instance.check17 = false;
        GameManager.Instance.check18 = false;
        GameManager.Instance.check19 = false;
        GameManager.Instance.check20 = false;
        GameManager.Instance.check21 = false;
        GameManager.Instance.check22 = false;
        GameManager.Instance.check23 = false;
        GameManager.Instance.check24 = false;
        GameManager.Instance.check25 = false;
        GameManager.Instance.check26 = false;
        GameManager.Instance.check27 = false;
        GameManager.Instance.check28 = false;
        GameManager.Instance.check29 = false;
        #endregion


        // i_selectedChar picks one of four layouts, and each branch tints its ship opaque white
        // and moves, scales or re-skins the shared glass, mud, water, garbage and soap sprites. A
        // value outside 1 to 4 matches no branch and leaves the scene as authored, and the later
        // mirror and glass steps then also do nothing.
        if(GameManager.Instance.i_selectedChar==1)
        {
			//Ship1 selecting
			GameObject.Find("Ship1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);	
			// Ship 1 keeps the authored sprites and only sets these two scales; no other branch
			// touches glass13.
			GameObject.Find("glass13").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Mud3").transform.localScale=new Vector3(0.85f,1,1);
        }								
		if(GameManager.Instance.i_selectedChar==2)
		{
			//Ship2 selecting
			GameObject.Find("Ship2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			// Ships 2 and 3 use only the glass object, so glass1 and glass12 are shrunk to zero;
			// zero scale keeps them active, so GameObject.Find can still reach them later.
			GameObject.Find("glass1").transform.localScale=new Vector3(0,0,0);
			GameObject.Find("glass12").transform.localScale=new Vector3(0,0,0);
			// The tk2d sprite is swapped by name within the sprite's own collection, so each name
			// used here must exist in that collection: ship 2 uses "ship 3 (1)", "teature-03" and
			// "water-03".
			GameObject.Find("glass").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("glass").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ship 3 (1)"));
			GameObject.Find("Mud3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mud3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("teature-03"));
			GameObject.Find("Waterlayer121").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Waterlayer121").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("water-03"));
			//Position
			GameObject.Find("Mud3").transform.localPosition=new Vector2(0.01810414f,-0.71f);
			GameObject.Find("Waterlayer121").transform.localPosition=new Vector2(0.21f,-0.79f);
			GameObject.Find("glass").transform.localPosition=new Vector2(0.9225512f,0.371882f);
			// This sorting order of 3 is raised to 4 in windowsDone once ship 2's glass is back in
			// place.
			GameObject.Find("glass").GetComponent<tk2dSprite>().SortingOrder=3;
			GameObject.Find("Flag").transform.localPosition=new Vector2(3.186932f,0.46f);
			//Scale
			GameObject.Find("glass").transform.localScale=new Vector3(1,1.6f,1);
			// Garbage sits at y about 0 for ships 2 and 4 and at y -0.52 for ship 3.
			GameObject.Find("Garbage").transform.localPosition=new Vector2(1.655995f,-0.004035771f);
			//Position
			GameObject.Find("Soaplayer").transform.localPosition=new Vector2(-1.845282f,-0.9704111f);
			GameObject.Find("Soaplayer1").transform.localPosition=new Vector2(0.5537044f,-0.8456164f);
			GameObject.Find("Soaplayer2").transform.localPosition=new Vector2(2.30063f,-0.7624714f);
			GameObject.Find("Soaplayer3").transform.localPosition=new Vector2(-1.046975f,0.274619f);
			//Rotation
			GameObject.Find("Mud").transform.localRotation=Quaternion.Euler(0,0,332.78f);
            GameObject.Find("Garbage2").transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            GameObject.Find("Garbage1").transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            GameObject.Find("Mud").transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            
		}
		if(GameManager.Instance.i_selectedChar==3)
		{
			//Ship3 selecting
			GameObject.Find("Ship3").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			// Ship 3 is drawn at 1.2 scale, and its glass gets sorting order 11, well above the
			// order of 3 used for ship 2.
			GameObject.Find("Ship3").transform.localScale=new Vector3(1.2f,1.2f,1.2f);
			GameObject.Find("glass1").transform.localScale=new Vector3(0,0,0);
			GameObject.Find("glass12").transform.localScale=new Vector3(0,0,0);
			GameObject.Find("glass").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			GameObject.Find("glass").GetComponent<tk2dSprite>().SortingOrder=11;
			GameObject.Find("glass").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("glass").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ship 4 (2)"));
			GameObject.Find("Mud3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mud3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("teature-04"));
			//positiion
			GameObject.Find("glass").transform.localPosition=new Vector2(0.2879975f,0.3031069f);
			//Scale
			GameObject.Find("glass").transform.localScale=new Vector3(1.2f,1.4f,1);
			//Rotation
			GameObject.Find("Mud").transform.localRotation=Quaternion.Euler(0,0,332.78f);
			GameObject.Find("Waterlayer121").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Waterlayer121").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("water-04"));
			//Position			
			GameObject.Find("Cracks").transform.localPosition=new Vector2(-0.08f,0.04f);
			GameObject.Find("Garbage2").transform.localScale=new Vector3(0.8f,0.6f,0.8f);
			GameObject.Find("Mud1").transform.localPosition=new Vector2(-0.9349046f,-0.6551853f);
			GameObject.Find("Flag").transform.localPosition=new Vector2(3.186932f,-0.03f);
			GameObject.Find("Mud3").transform.localPosition=new Vector2(0.65f,-0.72f);
			GameObject.Find("Waterlayer121").transform.localPosition=new Vector2(0.08f,-0.6f);
			GameObject.Find("Garbage").transform.localPosition=new Vector2(1.655995f,-0.52f);
			//Position
			GameObject.Find("Soaplayer").transform.localPosition=new Vector2(-2.084207f,-0.7129196f);
			GameObject.Find("Soaplayer1").transform.localPosition=new Vector2(0.2575843f,-0.6930773f);
			GameObject.Find("Soaplayer2").transform.localPosition=new Vector2(2.176339f,-0.8460344f);
			GameObject.Find("Soaplayer3").transform.localPosition=new Vector2(-0.338567f,0.5414174f);
			//Scale
			GameObject.Find("Cracks1").transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			GameObject.Find("Mud").transform.localScale=new Vector3(1,0.7f,1);
		}	
		if(GameManager.Instance.i_selectedChar==4)
		{
			//Ship4 selecting
			GameObject.Find("Ship4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1);			
			GameObject.Find("Ship4").transform.localScale=new Vector3(1f,1f,1);
			// Ship 4 hides only glass12; glass1 gets its own sprite here and becomes the second
			// window that glass1Action and glassfunction1 handle for ships 1 and 4.
			GameObject.Find("glass12").transform.localScale=new Vector3(0,0,0);
			GameObject.Find("glass").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1);
			GameObject.Find("glass1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("glass1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Ship 1 (9)"));
			GameObject.Find("glass1").transform.localScale=new Vector3(1.3f,1.3f,1.3f);
			GameObject.Find("Mud3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mud3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("teature-01"));
			GameObject.Find("Waterlayer121").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Waterlayer121").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("water-01"));
			//Position
			GameObject.Find("Mud3").transform.localPosition=new Vector2(0.65f,-0.02f);
			GameObject.Find("Waterlayer121").transform.localPosition=new Vector2(0.61f,-0.12f);
			GameObject.Find("glass").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("glass").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Ship 1 (8)"));
			GameObject.Find("glass").transform.localPosition=new Vector2(2.080474f,1.278855f);
			GameObject.Find("glass1").transform.localPosition=new Vector2(-1.015f,0.272f);
			// For ship 4, Cracks2 is placed and shrunk to 0.3 scale; removecracks1 hides it once
			// glass1 is taken off.
			GameObject.Find("Cracks2").transform.localPosition=new Vector2(-0.0003362619f,0.01525567f);
			//Scale
			GameObject.Find("Cracks2").transform.localScale=new Vector3(0.3f,0.3f,0.3f);
			GameObject.Find("Flag").transform.localPosition=new Vector2(-0.9f,1.037394f);
			GameObject.Find("Garbage").transform.localPosition=new Vector2(1.655995f,-0.004035771f);
		}
		
		
		
		// The coroutine plays the shared sound and one particle burst at about 0.5, 0.8, 1.3 and
		// 1.8 s, one for each of Particles1 to Particles4, while the buttons below land at about
		// 0.6, 1.1, 1.6 and 2.2 s.
		StartCoroutine(sounds());
		
		// Buttons slide in on x only, to -4.16, and y and z are left alone. Their delays of 0.1,
		// 0.6, 1.1 and 1.7 s give gaps of 0.5, 0.5 and 0.6 s, and each tween lasts 0.5 s.
		iTween.MoveTo(GameObject.Find("Button_1"), iTween.Hash("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.1f));
		iTween.MoveTo(GameObject.Find("Button_2"), iTween.Hash("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.6f));
		iTween.MoveTo(GameObject.Find("Button_3"), iTween.Hash("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 1.1f));
		// Only the last button carries the oncomplete. Its 1.7 s delay plus 0.5 s tween makes
		// enableButton1 run after every button has landed, at about 2.2 s, and only then is
		// Button_1 enabled.
		iTween.MoveTo(GameObject.Find("Button_4"), iTween.Hash("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 1.7f,"oncomplete", "enableButton1", "oncompletetarget", this.gameObject));
		
		// The four wash particle systems and Starparticles get sorting order 100 so they draw over
		// sprites such as the glass at 3 or 11; the star effects later set theirs to 200.
		GameObject.Find("Particles1").GetComponent<ParticleSystem>().renderer.sortingOrder=100;
		GameObject.Find("Particles2").GetComponent<ParticleSystem>().renderer.sortingOrder=100;
		GameObject.Find("Particles3").GetComponent<ParticleSystem>().renderer.sortingOrder=100;
		GameObject.Find("Particles4").GetComponent<ParticleSystem>().renderer.sortingOrder=100;
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=100;						
	}
	//Vacuum Cleaner Wash Sounds
	private IEnumerator sounds ()
	{
		// The waits add up, so the plays happen 0.5, 0.8, 1.3 and 1.8 s after the coroutine
		// starts. next4btns starts it again for the second row of buttons.
		yield return new WaitForSeconds(0.5f);		
		// AudioSource.Play restarts the clip, so each call starts the sound over, even if the
		// previous play has not finished.
		GameObject.Find("sounds").GetComponent<AudioSource>().Play();
		GameObject.Find("Particles1").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.3f);		
		GameObject.Find("sounds").GetComponent<AudioSource>().Play();
		GameObject.Find("Particles2").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);		
		GameObject.Find("sounds").GetComponent<AudioSource>().Play();
		GameObject.Find("Particles3").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);		
		GameObject.Find("sounds").GetComponent<AudioSource>().Play();
		GameObject.Find("Particles4").GetComponent<ParticleSystem>().Play();
	}
	//Functions
	#region
	private void enableButton1()
	{
		// This runs as the oncomplete of Button_4's slide-in. Only Button_1 is enabled here; each
		// later button is enabled by the callback that ends the step before it.
		GameObject.Find("Button_1").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Button_1").AddComponent<ScaleBtnEffect12>();
	}
	//Buttons
	#region    
	private void Button_1Action()
	{
		// iTween.Stop halts any tween on the button wherever it has reached, so the scale is reset
		// to 1 right after, and the tk2dButton is turned off before the tool moves in.
		iTween.Stop(GameObject.Find("Button_1"));
		GameObject.Find("Button_1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Button_1").transform.localScale=new Vector3(1,1,1);
		// All four garbage pieces get ScaleBtnEffect12 when the step starts, before the picktool
		// arrives.
		GameObject.Find("Garbage").AddComponent<ScaleBtnEffect12>();
		GameObject.Find("Garbage1").AddComponent<ScaleBtnEffect12>();
		GameObject.Find("Garbage2").AddComponent<ScaleBtnEffect12>();
		GameObject.Find("Garbage3").AddComponent<ScaleBtnEffect12>();
		// The picktool moves to the shared work spot (0.1173932, -2.309709) over 1 s after a 0.3 s
		// delay; the Brush, Soap, Pipe, Towel and Drill later go to the same spot. addeffect runs
		// only when the tool arrives.
		iTween.MoveTo(GameObject.Find("picktool"), iTween.Hash("x", 0.1173932f,"y", -2.309709f, "time", 1f,"delay",0.3f,"easetype", iTween.EaseType.linear,"oncomplete","addeffect","oncompletetarget",this.gameObject));		
	}
	/// <summary>
	/// This method is public and nothing in this class calls it; it judges the garbage step afresh
	/// each time it runs.
	/// </summary>
	public void garbagefunction()
	{
		// Start clears check1 to check4, and nothing in this class sets them true. When all four
		// hold, the picktool leaves for x 9 and playstars ends the step; if any one is false, the
		// tool goes back to the work spot instead.
		if(GameManager.Instance.check1 && GameManager.Instance.check2 && GameManager.Instance.check3 && GameManager.Instance.check4)
		{
			iTween.MoveTo(GameObject.Find("picktool"), iTween.Hash("x", 9f,"y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","playstars","oncompletetarget",this.gameObject));			
		}
		else
		{
			// The return uses a 0.7 s delay instead of 0.3 s, and addeffect runs again when the
			// tool arrives.
			iTween.MoveTo(GameObject.Find("picktool"), iTween.Hash("x", 0.1173932f,"y", -2.309709f, "time", 1f,"delay",0.7f,"easetype", iTween.EaseType.linear,"oncomplete","addeffect","oncompletetarget",this.gameObject));			
		}
    }
	/// <summary>
	/// This is the oncomplete of every picktool move to the work spot: the first one in
	/// Button_1Action and each return from garbagefunction.
	/// </summary>
	void addeffect()
	{
		GameObject.Find("picktool").AddComponent<DDrag>();
		GameObject.Find("picktool").AddComponent<ScaleBtnEffect12>();
	}
	void playstars()
	{						
		// At this point Starparticles still has the sorting order 100 from Start; playstarsPipe
		// and the later steps set it to 200 before they play it.
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds1").GetComponent<AudioSource>().Play();
		// Button_2 is enabled 0.5 s after the stars start; each later step waits 1 s instead.
		Invoke("enableButton2",0.5f);
	}
	void enableButton2()
	{						
		GameObject.Find("Button_2").GetComponent<tk2dButton>().enabled=true;
		// Each enableButtonN turns on the tk2dButton and adds ScaleBtnEffect12; the matching
		// ButtonNAction then stops that button's tweens and resets its scale to 1.
		GameObject.Find("Button_2").AddComponent<ScaleBtnEffect12>();
	}
	//Brush clean
    private void Button_2Action()
    {
		iTween.Stop(GameObject.Find("Button_2"));
		GameObject.Find("Button_2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Button_2").transform.localScale=new Vector3(1,1,1);
		// The brush uses the same work spot and timing as the picktool, and adddrag runs when it
		// arrives.
		iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x",0.1173932f, "y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddrag","oncompletetarget",this.gameObject));				
	}
	//Brush adddragging
	void adddrag()
	{
		// The brush becomes draggable only when it arrives, and brushfunction judges each drop.
		GameObject.Find("Brush").AddComponent<DDrag>();
		GameObject.Find("Brush").AddComponent<ScaleBtnEffect12>();
		GameObject.Find("Arrows").GetComponent<DownArrowEffect>();
		// Both arrow sprites are tinted opaque white once the brush can be dragged.
		GameObject.Find("Arrows").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("Arrows1").GetComponent<DownArrowEffect>();
		GameObject.Find("Arrows1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	public void brushfunction()
	{
		// Only check5 and check7 are tested, not check6. If either is false the call does nothing,
		// and the brush stays draggable for another try.
		if(GameManager.Instance.check5 && GameManager.Instance.check7)
		{
			// Nothing in this class starts BrushSound or Brushparticles; this class only stops
			// them here.
			GameObject.Find("BrushSound").GetComponent<AudioSource>().Stop();
			GameObject.Find("Brushparticles").GetComponent<ParticleSystem>().Stop();
			// The brush's DDrag and ScaleBtnEffect12 are destroyed before it leaves, so it has
			// neither component when it reaches x 9.
			Destroy(GameObject.Find("Brush").GetComponent<DDrag>());
			Destroy(GameObject.Find("Brush").GetComponent<ScaleBtnEffect12>());
			iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", 9f,"y", -2.309709f, "time", 1f,"delay",0.3f,"easetype", iTween.EaseType.linear,"oncomplete","playstarsBrush","oncompletetarget",this.gameObject));			
		}			
	}	
	void playstarsBrush()
	{
		// StarParticles1234 is a second star system, set to order 200 each time before it plays.
		// The brush, soap and towel steps use it, and the garbage, pipe, drill, window and flag
		// steps use Starparticles.
		GameObject.Find("StarParticles1234").GetComponent<ParticleSystem>().renderer.sortingOrder=200;
		GameObject.Find("StarParticles1234").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds").GetComponent<AudioSource>().Play();
		// Button_3 is enabled 1 s after the stars start.
		Invoke("enableButton3",1f);
	}
	void enableButton3()
	{						
		GameObject.Find("Button_3").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Button_3").AddComponent<ScaleBtnEffect12>();
	}
	//SOAP
	private void Button_3Action()
    {
		iTween.Stop(GameObject.Find("Button_3"));
		GameObject.Find("Button_3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Button_3").transform.localScale=new Vector3(1,1,1);
		// The soap goes to the shared work spot, and adddragSoap runs when it arrives.
		iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x",0.1173932f, "y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragSoap","oncompletetarget",this.gameObject));				
	}
	void adddragSoap()
	{
		GameObject.Find("Soap").AddComponent<DDrag>();
		GameObject.Find("Soap").AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// Unlike garbagefunction and brushfunction, this method tests no flag, so the first call ends
	/// the soap step.
	/// </summary>
	public void soapfunction()
	{
		// The soap's tweens are stopped and its DDrag removed first, so the move-away tween below
		// is the only one running on it.
		iTween.Stop(GameObject.Find("Soap"));
		Destroy(GameObject.Find("Soap").GetComponent<DDrag>());
		//1
		iTween.ScaleTo(GameObject.Find("Soaplayer"), iTween.Hash("x", 1.05f,"y",1.05f, "time", 3f,"delay",0.1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		//2
		iTween.ScaleTo(GameObject.Find("Soaplayer1"), iTween.Hash("x", 1.05f,"y",1.05f, "time", 3f,"delay",0.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		
		//3		
		iTween.ScaleTo(GameObject.Find("Soaplayer2"), iTween.Hash("x", 1.05f,"y",1.05f, "time", 3f,"delay",0.9f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		//4
		iTween.ScaleTo(GameObject.Find("Soaplayer3"), iTween.Hash("x", 1.05f,"y",1.05f, "time", 3f,"delay",1.2f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		
		// The four soap layers pulse between their scale and 1.05 in x and y, taking 3 s each way
		// and starting 0.1, 0.5, 0.9 and 1.2 s in; these pingPong loops are never stopped in this
		// class. The soap then leaves for x 9.1173935, about 9 units right of the work spot.
		iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x", 9.1173935f,"y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","playstarsSoap","oncompletetarget",this.gameObject));			
	}
	void playstarsSoap()
	{
		GameObject.Find("StarParticles1234").GetComponent<ParticleSystem>().renderer.sortingOrder=200;
		GameObject.Find("StarParticles1234").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds1").GetComponent<AudioSource>().Play();
		// Button_4 is enabled 1 s after the stars start.
		Invoke("enableButton4",1f);	
	}
	void enableButton4 ()
	{						
		GameObject.Find("Button_4").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Button_4").AddComponent<ScaleBtnEffect12>();
	}	
	//Water supply
	private void Button_4Action()
    {
		iTween.Stop(GameObject.Find("Button_4"));
		GameObject.Find("Button_4").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Button_4").transform.localScale=new Vector3(1,1,1);
		// The pipe goes to the shared work spot, and adddragpipe runs when it arrives.
		iTween.MoveTo(GameObject.Find("Pipe"), iTween.Hash("x",0.1173932f, "y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragpipe","oncompletetarget",this.gameObject));				
	}
	void adddragpipe()
	{
		GameObject.Find("Pipe").AddComponent<DDrag>();
		GameObject.Find("Pipe").AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// Like soapfunction, this method tests no flag. It leaves the pipe's DDrag and
	/// ScaleBtnEffect12 on the pipe while the pipe moves off.
	/// </summary>
	public void pipefunction()
	{
		iTween.MoveTo(GameObject.Find("Pipe"), iTween.Hash("x", 9.1173935f,"y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","playstarsPipe","oncompletetarget",this.gameObject));			
	}
	void playstarsPipe()
	{
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=200;		
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds").GetComponent<AudioSource>().Play();
		// The pipe is the last step of the first row, and 1 s after the stars start, nextbtnsmove
		// swaps the rows of buttons.
		Invoke("nextbtnsmove",1f);

	}
	void nextbtnsmove()
	{
		// Buttons 1 to 4 slide out to x -9.16, 5 units past their resting -4.16, with the same
		// 0.1, 0.6, 1.1 and 1.7 s delays; Button_4 finishes at about 2.2 s and calls next4btns.
		iTween.MoveTo(GameObject.Find("Button_1"), iTween.Hash("x", -9.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.1f));
		iTween.MoveTo(GameObject.Find("Button_2"), iTween.Hash("x", -9.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.6f));
		iTween.MoveTo(GameObject.Find("Button_3"), iTween.Hash("x", -9.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 1.1f));
		iTween.MoveTo(GameObject.Find("Button_4"), iTween.Hash("x", -9.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 1.7f,"oncomplete", "next4btns", "oncompletetarget", this.gameObject));
	} 
	void next4btns()
	{
		// The wash sounds and particles play again for the second row. Buttons 5 to 8 slide in to
		// -4.16 on the same timing as the first row, and only Button_5 is enabled when the last
		// one lands.
		StartCoroutine(sounds());
		iTween.MoveTo(GameObject.Find("Button_5"), iTween.Hash("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.1f));
		iTween.MoveTo(GameObject.Find("Button_6"), iTween.Hash("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.6f));
		iTween.MoveTo(GameObject.Find("Button_7"), iTween.Hash("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 1.1f));
		iTween.MoveTo(GameObject.Find("Button_8"), iTween.Hash("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 1.7f,"oncomplete","enableButton5","oncompletetarget",this.gameObject));
	} 
	void enableButton5()
	{
		GameObject.Find("Button_5").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Button_5").AddComponent<ScaleBtnEffect12>();
	}
	//Towel
	private void Button_5Action()
    {
		iTween.Stop(GameObject.Find("Button_5"));
		GameObject.Find("Button_5").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Button_5").transform.localScale=new Vector3(1,1,1);
		// The towel goes to the shared work spot, and adddragTowel runs when it arrives.
		iTween.MoveTo(GameObject.Find("Towel"), iTween.Hash("x",0.1173932f, "y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragTowel","oncompletetarget",this.gameObject));				
	}
	void adddragTowel()
	{
		GameObject.Find("Towel").AddComponent<DDrag>();
		GameObject.Find("Towel").AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// This method tests no flag, so the first call ends the towel step; enableButton6 follows 1 s
	/// after the stars start.
	/// </summary>
	public void towelfunction()
	{
		iTween.MoveTo(GameObject.Find("Towel"), iTween.Hash("x", 9.1173935f,"y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","playstarsTowel","oncompletetarget",this.gameObject));			
	}
	void playstarsTowel()
	{
		GameObject.Find("StarParticles1234").GetComponent<ParticleSystem>().renderer.sortingOrder=200;
		GameObject.Find("StarParticles1234").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds1").GetComponent<AudioSource>().Play();
		Invoke("enableButton6",1f);

	}
	void enableButton6()
	{
		GameObject.Find("Button_6").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Button_6").AddComponent<ScaleBtnEffect12>();
	}
	//Drill
	private void Button_6Action()
    {
		iTween.Stop(GameObject.Find("Button_6"));
		GameObject.Find("Button_6").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Button_6").transform.localScale=new Vector3(1,1,1);
		// The drill goes to the shared work spot, and adddragDrill runs when it arrives.
		iTween.MoveTo(GameObject.Find("Drill"), iTween.Hash("x",0.1173932f, "y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragDrill","oncompletetarget",this.gameObject));				
	}
	void adddragDrill()
	{
		GameObject.Find("Drill").AddComponent<DDrag>();
		GameObject.Find("Drill").AddComponent<ScaleBtnEffect12>();
		// The BoxCollider2D components on Cracks3 and Cracks1 are enabled only now, when the drill
		// becomes draggable, and Arrow3 and Arrow4 are tinted opaque white.
		GameObject.Find("Cracks3").GetComponent<BoxCollider2D>().enabled=true;
		GameObject.Find("Cracks1").GetComponent<BoxCollider2D>().enabled=true;
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	public void drillfunction()
	{
		// check24 and check25 are set from outside this class, one for each crack. After both are
		// true, sendDrillAway waits 2 s before it removes the drill.
		if(GameManager.Instance.check24 && GameManager.Instance.check25)
		{
			// Every call made while both flags are true schedules another sendDrillAway.
			Invoke("sendDrillAway",2f);	
		}
	}
	void sendDrillAway()
	{
		// The drill's drag is removed and its particles and sound are stopped before it leaves for
		// x 9; playstarsDrill runs when it gets there.
		Destroy(GameObject.Find("Drill").GetComponent<DDrag>());
		GameObject.Find("Drillingparticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("DrillingSound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("Drill"), iTween.Hash("x", 9f,"y", -2.309709f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","playstarsDrill","oncompletetarget",this.gameObject));			
	}
	void playstarsDrill()
	{
		// This repeats the teardown from sendDrillAway after the drill has left, so the drag,
		// particles and sound stay off at the time the stars play.
		Destroy(GameObject.Find("Drill").GetComponent<DDrag>());
		GameObject.Find("Drillingparticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("DrillingSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=200;
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds").GetComponent<AudioSource>().Play();
		// Button_7 is enabled 1 s after the stars start.
		Invoke("enableButton7",1f);
	}
	void enableButton7()
	{
		GameObject.Find("Button_7").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Button_7").AddComponent<ScaleBtnEffect12>();
	}
	//Tyre changing
	void Button_7Action()
	{
		iTween.Stop(GameObject.Find("Button_7"));
		GameObject.Find("Button_7").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Button_7").transform.localScale=new Vector3(1f,1f,1f);
		// Tyrebtn moves to (-2.402434, 1.63167). Mirrorbtn later comes to the same spot, and
		// windowsDone shrinks Tyrebtn to zero scale.
		iTween.MoveTo(GameObject.Find("Tyrebtn"), iTween.Hash("x",-2.402434f, "y", 1.63167f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","enableTyrebtn","oncompletetarget",this.gameObject));
	}
	void enableTyrebtn()
	{
		GameObject.Find("Tyrebtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Tyrebtn").AddComponent<ScaleBtnEffect12>();
	}
	void TyrebtnAction()
	{
		// Tyrebtn's tweens are stopped and its button disabled, but it stays where it is until
		// windowsDone hides it.
		iTween.Stop(GameObject.Find("Tyrebtn"));
		GameObject.Find("Tyrebtn").GetComponent<tk2dButton>().enabled=false;
		// All three old tyres become clickable at the same moment and can be removed in any order.
		GameObject.Find("Tyre").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Tyre1").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Tyre2").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Tyre").AddComponent<ScaleBtnEffect12>();
		GameObject.Find("Tyre1").AddComponent<ScaleBtnEffect12>();
		GameObject.Find("Tyre2").AddComponent<ScaleBtnEffect12>();
	}
	void TyreAction()
	{
		iTween.Stop(GameObject.Find("Tyre"));
		GameObject.Find("Tyre").GetComponent<tk2dButton>().enabled=false;
		// The old tyre slides to x -9.402434 at y 1.63167; this tween has no completion callback.
		iTween.MoveTo(GameObject.Find("Tyre"), iTween.Hash("x", -9.402434f,"y",1.63167f, "time", 1f,"delay",0.2f));
		// Each tyre sets its own flag and then tests all three, so the last of the three clicks
		// brings in the new tyre. Example: Tyre1Action sets check13, Tyre2Action sets check14,
		// then TyreAction sets check12, finds all three true and moves newtyre in.
		GameManager.Instance.check12=true;
		if(GameManager.Instance.check12 && GameManager.Instance.check13 && GameManager.Instance.check14)
		{
			// New tyres always come in at (-2.402434, -2.37). The player then drags each one, and
			// the public tyresfunction, tyresfunction1 and tyresfunction2 snap them to their
			// slots.
			iTween.MoveTo(GameObject.Find("newtyre"), iTween.Hash("x",-2.402434f, "y", -2.37f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragNewtyre","oncompletetarget",this.gameObject));
		}
	}
	void Tyre1Action()
	{
		iTween.Stop(GameObject.Find("Tyre1"));
		GameObject.Find("Tyre1").GetComponent<tk2dButton>().enabled=false;
		// This is the same as TyreAction, for Tyre1 and check13.
		iTween.MoveTo(GameObject.Find("Tyre1"), iTween.Hash("x", -9.402434f,"y",1.63167f, "time", 1f,"delay",0.2f));
		GameManager.Instance.check13=true;
		if(GameManager.Instance.check12 && GameManager.Instance.check13 && GameManager.Instance.check14)
		{
			iTween.MoveTo(GameObject.Find("newtyre"), iTween.Hash("x",-2.402434f, "y", -2.37f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragNewtyre","oncompletetarget",this.gameObject));
		}
	}
	void Tyre2Action()
	{
		iTween.Stop(GameObject.Find("Tyre2"));
		GameObject.Find("Tyre2").GetComponent<tk2dButton>().enabled=false;
		// This is the same as TyreAction, for Tyre2 and check14.
		iTween.MoveTo(GameObject.Find("Tyre2"), iTween.Hash("x", -9.402434f,"y",1.63167f, "time", 1f,"delay",0.2f));
		GameManager.Instance.check14=true;
		if(GameManager.Instance.check12 && GameManager.Instance.check13 && GameManager.Instance.check14)
		{
			iTween.MoveTo(GameObject.Find("newtyre"), iTween.Hash("x",-2.402434f, "y", -2.37f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragNewtyre","oncompletetarget",this.gameObject));
		}
	}
	void adddragNewtyre()
	{
		GameObject.Find("newtyre").AddComponent<DDrag>();
		GameObject.Find("newtyre").AddComponent<ScaleBtnEffect12>();
	}
	public void tyresfunction()
	{
		// This method is public and runs when newtyre is dropped. It snaps newtyre to (-1.470036,
		// -1.191705), and when that tween ends, newtyre1 comes to the same entry point,
		// (-2.402434, -2.37).
		iTween.MoveTo(GameObject.Find("newtyre"), iTween.Hash("x",-1.470036f,"y",-1.191705f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","bringNewtyre1","oncompletetarget",this.gameObject));
	}
		void bringNewtyre1()
		{
			// Each new tyre enters at (-2.402434, -2.37) and is made draggable only when it
			// arrives.
			iTween.MoveTo(GameObject.Find("newtyre1"), iTween.Hash("x",-2.402434f, "y", -2.37f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragNewtyre1","oncompletetarget",this.gameObject));
		}
		void adddragNewtyre1()
		{
			GameObject.Find("newtyre1").AddComponent<DDrag>();
			GameObject.Find("newtyre1").AddComponent<ScaleBtnEffect12>();
		}
		public void tyresfunction1()
		{
			// The second slot is at x -0.9128414, about 0.56 right of the first; when this tween
			// ends, newtyre2 comes in.
			iTween.MoveTo(GameObject.Find("newtyre1"), iTween.Hash("x",-0.9128414f,"y",-1.163193f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","bringNewtyre2","oncompletetarget",this.gameObject));
		}
		void bringNewtyre2()
		{
			iTween.MoveTo(GameObject.Find("newtyre2"), iTween.Hash("x",-2.402434f, "y", -2.37f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","adddragNewtyre2","oncompletetarget",this.gameObject));
		}
		void adddragNewtyre2()
		{
			GameObject.Find("newtyre2").AddComponent<DDrag>();
			GameObject.Find("newtyre2").AddComponent<ScaleBtnEffect12>();
		}
		public void tyresfunction2()
		{
			// The third slot is at x -0.2460601, about 0.67 further right. With all three tyres
			// placed, bringMirrorbtn starts the window step.
			iTween.MoveTo(GameObject.Find("newtyre2"), iTween.Hash("x",-0.2460601f,"y",-1.130347f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","bringMirrorbtn","oncompletetarget",this.gameObject));
		}
	void bringMirrorbtn()
	{
		// Mirrorbtn comes to the spot Tyrebtn still occupies, and enableMirrorbtn runs when it
		// arrives.
		iTween.MoveTo(GameObject.Find("Mirrorbtn"), iTween.Hash("x",-2.402434f, "y", 1.63167f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","enableMirrorbtn","oncompletetarget",this.gameObject));
	}
	void enableMirrorbtn()
	{
		GameObject.Find("Mirrorbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Mirrorbtn").AddComponent<ScaleBtnEffect12>();
	}
	
	//Mirror
	void MirrorbtnAction()
	{
		// Ships 1 and 4 have two windows, so glass and glass1 both become clickable, with Arrow5
		// and Arrow6 shown. Ships 2 and 3 use only glass and Arrow5.
		if(GameManager.Instance.i_selectedChar==1)
        {
			iTween.Stop(GameObject.Find("Mirrorbtn"));
			GameObject.Find("Mirrorbtn").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Mirrorbtn").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("glass1").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("glass").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("glass1").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("glass").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("Arrow5").AddComponent<DownArrowEffect>();
			GameObject.Find("Arrow6").AddComponent<DownArrowEffect>();
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
        }
		if(GameManager.Instance.i_selectedChar==2)
		{
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			GameObject.Find("Arrow5").AddComponent<DownArrowEffect>();
			GameObject.Find("glass").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("glass").AddComponent<ScaleBtnEffect12>();
			iTween.Stop(GameObject.Find("Mirrorbtn"));
			GameObject.Find("Mirrorbtn").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Mirrorbtn").GetComponent<tk2dButton>().enabled=false;
		}
		if(GameManager.Instance.i_selectedChar==3)
		{
			// Ship 3 moves Arrow5 to fit its larger glass before showing the arrow.
			GameObject.Find("Arrow5").transform.localPosition=new Vector2(0.206875f,1.123945f);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			GameObject.Find("Arrow5").AddComponent<DownArrowEffect>();
			GameObject.Find("glass").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("glass").AddComponent<ScaleBtnEffect12>();
			iTween.Stop(GameObject.Find("Mirrorbtn"));
			GameObject.Find("Mirrorbtn").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Mirrorbtn").GetComponent<tk2dButton>().enabled=false;
		}
		if(GameManager.Instance.i_selectedChar==4)
		{
			// Ship 4 moves both arrows to its own window positions before showing them.
			GameObject.Find("Arrow5").transform.localPosition=new Vector2(1.863365f,2.126399f);
			GameObject.Find("Arrow6").transform.localPosition=new Vector2(-1.252627f,0.9584191f);
			iTween.Stop(GameObject.Find("Mirrorbtn"));
			GameObject.Find("Mirrorbtn").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Mirrorbtn").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("glass1").AddComponent<ScaleBtnEffect12>();	
			GameObject.Find("glass").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("glass1").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("glass").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("Arrow5").AddComponent<DownArrowEffect>();
			GameObject.Find("Arrow6").AddComponent<DownArrowEffect>();
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
	}
	void glassAction()
	{
		// All four ship branches do the same thing: stop the glass and Arrow5 tweens, disable the
		// glass button, hide Arrow5 with zero alpha and send the glass to x -9.244823. For any
		// other ship value the method does nothing.
		if(GameManager.Instance.i_selectedChar==1)
        {
			iTween.Stop(GameObject.Find("glass"));
			iTween.Stop(GameObject.Find("Arrow5"));
			GameObject.Find("glass").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("glass").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
            iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -9.244823f, "y", 0.9950447f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "removecracks", "oncompletetarget", this.gameObject));
            // check16 is set right after the tween starts, 1.2 s before removecracks runs, so
            // removecracks already sees it.
            GameManager.Instance.check16 = true;
		}
		if(GameManager.Instance.i_selectedChar==2)
		{
			iTween.Stop(GameObject.Find("glass"));
			iTween.Stop(GameObject.Find("Arrow5"));
			GameObject.Find("glass").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("glass").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
            iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -9.244823f, "y", 0.9950447f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "removecracks", "oncompletetarget", this.gameObject));
            GameManager.Instance.check16 = true;
		}
		if(GameManager.Instance.i_selectedChar==3)
		{
			iTween.Stop(GameObject.Find("glass"));
			iTween.Stop(GameObject.Find("Arrow5"));
			GameObject.Find("glass").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("glass").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
            iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -9.244823f, "y", 0.9950447f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "removecracks", "oncompletetarget", this.gameObject));
            GameManager.Instance.check16 = true;
		}
		if(GameManager.Instance.i_selectedChar==4)
		{
			iTween.Stop(GameObject.Find("glass"));
			iTween.Stop(GameObject.Find("Arrow5"));
			GameObject.Find("glass").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("glass").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
            iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -9.244823f, "y", 0.9950447f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "removecracks", "oncompletetarget", this.gameObject));
            GameManager.Instance.check16 = true;
		}
		
		
	}
	void removecracks()
	{
		if(GameManager.Instance.i_selectedChar==1)
        {
			GameObject.Find("Cracks").transform.localScale=new Vector3(0,0,0);
			// Ships 1 and 4 have two old windows, and the glass comes back only when check16 and
			// check17 are both set. Example: the player taps glass at 0 s, and removecracks at 1.2
			// s finds check17 false; the player taps glass1 at 2 s, and removecracks1 at 3.2 s
			// finds both flags true and brings the glass back.
			if(GameManager.Instance.check16 && GameManager.Instance.check17)
			{
                iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -0.1863532f, "y", -2.405676f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "glassArrived", "oncompletetarget", this.gameObject));
			}
		}
		if(GameManager.Instance.i_selectedChar==2)
		{
			GameObject.Find("Cracks").transform.localScale=new Vector3(0,0,0);
			// Ships 2 and 3 have one window, so the glass comes straight back to the drop point
			// (-0.1863532, -2.405676) without testing any flag.
			iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -0.1863532f, "y", -2.405676f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "glassArrived", "oncompletetarget", this.gameObject));
		}
		if(GameManager.Instance.i_selectedChar==3)
		{
			GameObject.Find("Cracks").transform.localScale=new Vector3(0,0,0);
			iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -0.1863532f, "y", -2.405676f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "glassArrived", "oncompletetarget", this.gameObject));
		}
		if(GameManager.Instance.i_selectedChar==4)
		{
			GameObject.Find("Cracks").transform.localScale=new Vector3(0,0,0);
			if(GameManager.Instance.check16 && GameManager.Instance.check17)
			{
                iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -0.1863532f, "y", -2.405676f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "glassArrived", "oncompletetarget", this.gameObject));
			}
		}
		
	}
	void glass1Action()
	{
		// Only ships 4 and 1 have a second window; for ships 2 and 3 this method does nothing.
		if(GameManager.Instance.i_selectedChar==4)
		{
			iTween.Stop(GameObject.Find("glass1"));
			iTween.Stop(GameObject.Find("Arrow6"));
			GameObject.Find("glass1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("glass1").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			// glass1 leaves for x -9.402434 at y 1.63167, and check17 is set before removecracks1
			// runs 1.2 s later.
			iTween.MoveTo(GameObject.Find("glass1"), iTween.Hash("x", -9.402434f, "y", 1.63167f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "removecracks1", "oncompletetarget", this.gameObject));	
			GameManager.Instance.check17=true;
		}	
		if(GameManager.Instance.i_selectedChar==1)
		{
			iTween.Stop(GameObject.Find("glass1"));
			iTween.Stop(GameObject.Find("Arrow6"));
			GameObject.Find("glass1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("glass1").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("glass1"), iTween.Hash("x", -9.402434f, "y", 1.63167f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "removecracks1", "oncompletetarget", this.gameObject));	
			GameManager.Instance.check17=true;
		}
	}
	void removecracks1()
	{
		// Cracks2 is hidden by zero scale whenever glass1's removal finishes.
		GameObject.Find("Cracks2").transform.localScale=new Vector3(0,0,0);
		// Whichever of removecracks and removecracks1 runs second finds both flags set and brings
		// the glass back to the drop point.
		if(GameManager.Instance.check16 && GameManager.Instance.check17)
		{
            iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -0.1863532f, "y", -2.405676f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "glassArrived", "oncompletetarget", this.gameObject));
		}
	}
	void glassArrived()
	{
		// The same glass object that was sent away comes back here. Its 3D BoxCollider is
		// destroyed, and adddragGlass runs 1 s later.
		Destroy(GameObject.Find("glass").GetComponent<BoxCollider>());
		Invoke("adddragGlass",1f);
	}
	void adddragGlass()
	{
	    // Dragging starts 1 s after the collider is removed. glass1 uses 0.4 s in glass1Arrived.
	    GameObject.Find("glass").AddComponent<DDrag>();
		GameObject.Find("glass").AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// This is public and called from outside this class when the new glass is dropped. The tween
	/// uses islocal so it snaps back to the per-ship local layout from Start. Ships 1 and 4 go on
	/// to bring in glass1 through bringGlass1. Ships 2 and 3 finish the window step through
	/// windowsDone.
	/// </summary>
	public void glassfunction()
	{
		if(GameManager.Instance.i_selectedChar==1)
        {
            iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", 1.243103f, "y", 0.9838043f, "time", 1f, "delay", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "bringGlass1", "oncompletetarget", this.gameObject));
        }
		if(GameManager.Instance.i_selectedChar==2)
		{
			iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x",0.8817655f,"y",0.3614447f, "time", 1f,"delay",0.2f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete","windowsDone","oncompletetarget",this.gameObject));	
		}
		if(GameManager.Instance.i_selectedChar==3)
		{
			// For ship 3, this target is the same local position Start set for glass.
			iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x",0.2879975f,"y",0.3031069f, "time", 1f,"delay",0.2f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete","windowsDone","oncompletetarget",this.gameObject));	
		}
		if(GameManager.Instance.i_selectedChar==4)
		{
            iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", 2.080474f, "y", 1.14f, "time", 1f, "delay", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "bringGlass1", "oncompletetarget", this.gameObject));
		}
	}
	void bringGlass1()
	{
        // glass1 comes to the same drop point as glass, and glass1Arrived runs when it arrives.
        iTween.MoveTo(GameObject.Find("glass1"), iTween.Hash("x", -0.1863532f, "y", -2.405676f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "glass1Arrived", "oncompletetarget", this.gameObject));
	}
	void glass1Arrived()
	{
		// Like glassArrived, this method destroys the 3D BoxCollider first, then adds dragging
		// after a shorter wait.
		Destroy(GameObject.Find("glass1").GetComponent<BoxCollider>());
		Invoke("adddragGlass1",0.4f);
	}
	void adddragGlass1()
	{
	    GameObject.Find("glass1").AddComponent<DDrag>();
		GameObject.Find("glass1").AddComponent<ScaleBtnEffect12>();
	}
	public void glassfunction1()
	{
		if(GameManager.Instance.i_selectedChar==4)
		{
			// Ship 4 sets glass1 at local (-0.91, 0.24), and ship 1 sets it at (-0.627793,
			// 0.2123268). Both then run windowsDone, which ends the window step for every ship.
			iTween.MoveTo(GameObject.Find("glass1"), iTween.Hash("x",-0.91f,"y", 0.24f, "time", 1f,"islocal", true,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","windowsDone","oncompletetarget",this.gameObject));	
		}
		if(GameManager.Instance.i_selectedChar==1)
		{
			iTween.MoveTo(GameObject.Find("glass1"), iTween.Hash("x",-0.627793f,"y", 0.2123268f, "time", 1f,"islocal", true,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","windowsDone","oncompletetarget",this.gameObject));	
		}
    }
	void windowsDone()
	{
		// Tyrebtn has stayed at the spot Mirrorbtn shares, and it is hidden here by zero scale.
		// Mirrorbtn then leaves for x -9.15326, and playstarsWindows runs when it gets there.
		GameObject.Find("Tyrebtn").transform.localScale=new Vector3(0f,0f,0f);
		if(GameManager.Instance.i_selectedChar==2)
        {
			// For ship 2, the glass goes from order 3, set in Start, to order 4 once it is placed.
			GameObject.Find("glass").GetComponent<tk2dSprite>().SortingOrder = 4;
        }
		iTween.MoveTo(GameObject.Find("Mirrorbtn"), iTween.Hash("x", -9.15326f,"y", -2.213523f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.linear,"oncomplete","playstarsWindows","oncompletetarget",this.gameObject));			
    }
    void playstarsWindows()
    {
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=200;
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds1").GetComponent<AudioSource>().Play();
		// Button_8 is enabled 1 s after the stars start.
		Invoke("enableButton8",1f);
	}
	void enableButton8()
	{
		GameObject.Find("Button_8").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Button_8").AddComponent<ScaleBtnEffect12>();
	}
	//Flag
	void Button_8Action()
	{
		iTween.Stop(GameObject.Find("Button_8"));
		GameObject.Find("Button_8").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Button_8").transform.localScale=new Vector3(1,1,1);
		// Only the flag bar comes in here; each flagNAction sends it away and brings in the next
		// button.
		iTween.MoveTo(GameObject.Find("flagbaar"), iTween.Hash("x", 0f,"y",-0.43f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
	}
	void flag1Action()
	{
		// Flag_Count keeps the chosen flag from 1 to 5 in GameManager, so it lasts beyond this
		// scene. The sprite name "flag (N)" uses the same number.
		GameManager.Instance.Flag_Count = 1;
		GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("flag (1)"));							
		// After a choice, the flag bar leaves for x 9 and Nextbtn bounces in to (4.2, -0.08), both
		// with a 0.2 s delay.
		iTween.MoveTo(GameObject.Find("flagbaar"), iTween.Hash("x", 9f,"y",-0.43f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		iTween.MoveTo(GameObject.Find("Nextbtn"), iTween.Hash("x", 4.2f,"y", -0.08f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		GameObject.Find("Nextbtn").AddComponent<DownArrowEffect>();
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=200;		
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds").GetComponent<AudioSource>().Play();
	}
	void flag2Action()
	{
		// flag2Action to flag5Action repeat flag1Action, each using its own number for Flag_Count
		// and the sprite name.
		GameManager.Instance.Flag_Count = 2;
		GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("flag (2)"));							
		iTween.MoveTo(GameObject.Find("flagbaar"), iTween.Hash("x", 9f,"y",-0.43f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		iTween.MoveTo(GameObject.Find("Nextbtn"), iTween.Hash("x", 4.2f,"y", -0.08f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		GameObject.Find("Nextbtn").AddComponent<DownArrowEffect>();
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=200;		
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds").GetComponent<AudioSource>().Play();
	}
	void flag3Action()
	{
		GameManager.Instance.Flag_Count = 3;
		GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("flag (3)"));							
		iTween.MoveTo(GameObject.Find("flagbaar"), iTween.Hash("x", 9f,"y",-0.43f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		iTween.MoveTo(GameObject.Find("Nextbtn"), iTween.Hash("x", 4.2f,"y", -0.08f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		GameObject.Find("Nextbtn").AddComponent<DownArrowEffect>();
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=200;		
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds").GetComponent<AudioSource>().Play();
	}
	void flag4Action()
	{
		GameManager.Instance.Flag_Count = 4;
		GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("flag (4)"));							
		iTween.MoveTo(GameObject.Find("flagbaar"), iTween.Hash("x", 9f,"y",-0.43f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		iTween.MoveTo(GameObject.Find("Nextbtn"), iTween.Hash("x", 4.2f,"y", -0.08f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		GameObject.Find("Nextbtn").AddComponent<DownArrowEffect>();
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=200;		
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds").GetComponent<AudioSource>().Play();
	}
	void flag5Action()
	{
		GameManager.Instance.Flag_Count = 5;
		GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("flag (5)"));							
		iTween.MoveTo(GameObject.Find("flagbaar"), iTween.Hash("x", 9f,"y",-0.43f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		iTween.MoveTo(GameObject.Find("Nextbtn"), iTween.Hash("x", 4.2f,"y", -0.08f, "time", 1f,"delay",0.2f,"easetype", iTween.EaseType.easeOutBounce));			
		GameObject.Find("Nextbtn").AddComponent<DownArrowEffect>();
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().renderer.sortingOrder=200;		
		GameObject.Find("Starparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("StarSounds").GetComponent<AudioSource>().Play();
	}
	void NextbtnAction ()
	{
		// Application.LoadLevel takes a build index, so the scene order in the build settings
		// decides which scene comes next.
		Application.LoadLevel(4);
	}
	#endregion
	#endregion
	// Update is called once per frame
	void Update ()
	{
	}
}
