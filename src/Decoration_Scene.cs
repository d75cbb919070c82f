/*
 * Builds the decoration screen for the ship chosen earlier. Start calls
 * ShowAds.Instance.ShowChartboost, sets the flag sprite from Flag_Count, shows the ship for
 * i_selectedChar and places the flag, balloon, stars and stickers for it. It then slides three
 * buttons in and plays a short sound and particle sequence. Each button steps its decoration
 * through a fixed set of sprites and sets a Test flag on GameManager.Instance. When all three
 * flags are set, Update brings in Next_button, which slides the buttons away, drops Home and
 * Replay in and starts a repeating celebration.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using UnityEngine.UI;

public class Decoration_Scene : MonoBehaviour {
	/// <summary>
	/// Limits the Next_button slide in Update to a single run.
	/// </summary>
	bool nextShown;
	void Start () {
				ShowAds.Instance.ShowChartboost ();
				// Flag_Count 1 to 5 picks sprite "flag (1)" to "flag (5)". Any other value keeps
				// the flag's current sprite.
				if(GameManager.Instance.Flag_Count==1){
				GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName( "flag (1)"));}
		if(GameManager.Instance.Flag_Count==2){
			GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName( "flag (2)"));}
		if(GameManager.Instance.Flag_Count==3){
			GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName( "flag (3)"));}
		if(GameManager.Instance.Flag_Count==4){
			GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName( "flag (4)"));}
		if(GameManager.Instance.Flag_Count==5){
			GameObject.Find("Flag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Flag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName( "flag (5)"));}
		// Resets the shared counter that Collection_Scene counts up; this class never reads it.
		GameManager.Instance.counter = 0;
				// i_selectedChar 1 to 4 shows one of Ship1 to Ship4 at full scale; any other value
				// shows no ship and moves nothing. Assigning a Vector2 to localPosition sets z to
				// 0.
				if (GameManager.Instance.i_selectedChar == 1) {
						GameObject.Find ("Ship1").transform.localScale = new Vector3 (1f, 1f, 1f);
						GameObject.Find ("Balloon").transform.localPosition = new Vector2 (-1.21f, -0.11f);
						GameObject.Find ("Stars").transform.localPosition = new Vector2 (0.7594886f, 0.8747444f);
						GameObject.Find ("Stickers").transform.localPosition = new Vector2 (0.4421823f, -0.7336714f);
				
				}
				// Ships 2 and 3 move only the flag here; Button_2Action and Button_3Action place
				// their stars and stickers.
				if (GameManager.Instance.i_selectedChar == 2) {
						GameObject.Find ("Ship2").transform.localScale = new Vector3 (1f, 1f, 1f);
						GameObject.Find ("Flag").transform.localPosition = new Vector2 (2.930554f, 0.23f);
				}
				if (GameManager.Instance.i_selectedChar == 3) {
						GameObject.Find ("Ship3").transform.localScale = new Vector3 (1f, 1f, 1f);
						GameObject.Find ("Flag").transform.localPosition = new Vector2 (2.930554f, -0.15f);
				}
				if (GameManager.Instance.i_selectedChar == 4) {
						GameObject.Find ("Ship4").transform.localScale = new Vector3 (1f, 1f, 1f);
						GameObject.Find ("Flag").transform.localPosition = new Vector2 (-1.162782f, 1.033955f);
						GameObject.Find ("Balloon").transform.localPosition = new Vector2 (-2.52f, -0.11f);
						GameObject.Find ("Stars").transform.localPosition = new Vector2 (1.871196f, 0.6829347f);
						GameObject.Find ("Stickers").transform.localPosition = new Vector2 (0.65f, -1.07f);
				
				}
		
				StartCoroutine (sounds ());
				// The buttons are staggered by 0.5 s and each slide takes 0.5 s. Button_3 starts
				// at 1.1 s and ends at 1.6 s, and only then does enableButtons switch all three
				// buttons on.
				iTween.MoveTo (GameObject.Find ("Button_1"), iTween.Hash ("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.1f));
				iTween.MoveTo (GameObject.Find ("Button_2"), iTween.Hash ("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.6f));
				iTween.MoveTo (GameObject.Find ("Button_3"), iTween.Hash ("x", -4.16f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "delay", 1.1f, "oncomplete", "enableButtons", "oncompletetarget", this.gameObject));
				// Order 100 puts these particles in front of sprites with lower sorting orders.
				GameObject.Find ("Particles1").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Particles2").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Particles3").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Particles4").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starparticles").particleSystem.renderer.sortingOrder = 100;
		}
		
		/// <summary>
		/// The waits add up, so the clip and particles fire at 0.5 s, 0.8 s and 1.3 s after Start.
		/// Playing the same AudioSource again restarts its clip each time.
		/// </summary>
		IEnumerator sounds() {
				yield return new WaitForSeconds (.5f);
				GameObject.Find ("sounds").audio.Play ();
				GameObject.Find ("Particles1").particleSystem.Play ();
				yield return new WaitForSeconds (.3f);
				GameObject.Find ("sounds").audio.Play ();
				GameObject.Find ("Particles2").particleSystem.Play ();
				yield return new WaitForSeconds (.5f);
				GameObject.Find ("sounds").audio.Play ();
				GameObject.Find ("Particles3").particleSystem.Play ();
		}
	
		/// <summary>
		/// Called by name as the oncomplete of Button_3's slide in Start, which is also when each
		/// button gets its ScaleBtnEffect12 component.
		/// </summary>
		void enableButtons ()
		{
				//We are enableing The Button Component While One iteweens are Fninshed
				GameObject.Find ("Button_1").GetComponent<tk2dButton> ().enabled = true; 
				GameObject.Find ("Button_1").AddComponent<ScaleBtnEffect12> (); 
				GameObject.Find ("Button_2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Button_2").AddComponent<ScaleBtnEffect12> ();
				GameObject.Find ("Button_3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Button_3").AddComponent<ScaleBtnEffect12> ();
		}
		void Button_1Action ()
		{
				// Balloon_Count cycles 1, 2, 3, 1, naming "Decoration-01" to "Decoration-03". The
				// name pads with a single 0, so the count must stay below 10.
				if (GameManager.Instance.Balloon_Count == 3) {
						GameManager.Instance.Balloon_Count = 1;
				} else {
						GameManager.Instance.Balloon_Count ++;	
				}
				GameObject.Find ("Starparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starparticles").particleSystem.Play ();
				// Full scale makes the balloon visible from the first press; after that only the
				// sprite changes.
				GameObject.Find ("Balloon").transform.localScale = new Vector3 (1f, 1f, 1f);
				Debug.Log ("" + GameManager.Instance.Balloon_Count);
				// With a count of 2 the name is "Decoration-02".
				GameObject.Find ("Balloon").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Balloon").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Decoration-0" + GameManager.Instance.Balloon_Count));
				// Rocks the balloon between its current z angle and -3 degrees, taking 0.3 s each
				// way, without end.
				iTween.RotateTo (GameObject.Find ("Balloon"), iTween.Hash ("z", -3f, "time", 0.3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
				// Marks the balloon as chosen; Update needs Test1, Test2 and Test3 all true.
				GameManager.Instance.Test1 = true;
		}
		
		void Button_2Action ()
		{
				// Star_Count cycles 1 to 5, naming "Star-01" to "Star-05".
				if (GameManager.Instance.Star_Count == 5) {
						GameManager.Instance.Star_Count = 1;
				} else {
						GameManager.Instance.Star_Count ++;	
				}
				GameObject.Find ("Stars").transform.localScale = new Vector3 (1f, 1f, 1f);
				GameObject.Find ("Starparticles1").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starparticles1").particleSystem.Play ();
				Debug.Log ("" + GameManager.Instance.Star_Count);
				// For ships 1 and 4, the stars stay where Start put them.
				if (GameManager.Instance.i_selectedChar == 2) {
						GameObject.Find ("Stars").transform.localPosition = new Vector2 (-2.56f, -0.3f);
				}
				if (GameManager.Instance.i_selectedChar == 3) {
						GameObject.Find ("Stars").transform.localPosition = new Vector2 (-2.13f, -0.34f);
				}
				// A Star_Count of 5 gives "Star-05".
				GameObject.Find ("Stars").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Stars").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Star-0" + GameManager.Instance.Star_Count));
				GameManager.Instance.Test2 = true;
		}
		
		void Button_3Action ()
		{
				// Sticker_Count cycles 1 to 4, naming "Sticker-01" to "Sticker-04".
				if (GameManager.Instance.Sticker_Count == 4) {
						GameManager.Instance.Sticker_Count = 1;
				} else {
						GameManager.Instance.Sticker_Count ++;	
				}
				GameObject.Find ("Stickers").transform.localScale = new Vector3 (1f, 1f, 1f);
				// Ships 2 and 3 get their sticker positions here; ships 1 and 4 keep the positions
				// set in Start.
				if (GameManager.Instance.i_selectedChar == 2) {
						GameObject.Find ("Stickers").transform.localPosition = new Vector2 (1.49f, -0.41f);
				}
				if (GameManager.Instance.i_selectedChar == 3) {
						GameObject.Find ("Stickers").transform.localPosition = new Vector2 (-0.81f, -0.74f);
				}
				GameObject.Find ("StarParticles1234").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("StarParticles1234").particleSystem.Play ();
				Debug.Log ("" + GameManager.Instance.Sticker_Count);
				// A Sticker_Count of 3 gives "Sticker-03".
				GameObject.Find ("Stickers").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Stickers").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Sticker-0" + GameManager.Instance.Sticker_Count));
				// Sets the last of the three flags that Update checks.
				GameManager.Instance.Test3 = true;
		} 
		void Update ()
		{
				// Once all three decorations are chosen the Next button is brought in, once only, so
				// that the slide-off in celebrate is not pulled back.
				if (!nextShown && GameManager.Instance.Test3 && GameManager.Instance.Test2 && GameManager.Instance.Test1) {
						nextShown = true;
						iTween.MoveTo (GameObject.Find ("Next_button"), iTween.Hash ("x", 4.344948f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.1f));
				}
		}
		void Next_buttonAction ()
		{
				// Turning the button off keeps a second press from starting another exit sequence
				// and another chain of celebrate calls.
				GameObject.Find ("Next_button").GetComponent<tk2dButton> ().enabled = false;
				// The buttons leave to x -9.16 with the same 0.5 s stagger they arrived with, but
				// each slide now takes 1 s.
				iTween.MoveTo (GameObject.Find ("Button_1"), iTween.Hash ("x", -9.16f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.1f));
				iTween.MoveTo (GameObject.Find ("Button_2"), iTween.Hash ("x", -9.16f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.6f));
				iTween.MoveTo (GameObject.Find ("Button_3"), iTween.Hash ("x", -9.16f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "delay", 1.1f));
				// Home and Replay drop to about y -2.79 after 0.5 s, with a bounce.
				iTween.MoveTo (GameObject.Find ("Home_Button"), iTween.Hash ("y", -2.787804f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "delay", 0.5f));
				iTween.MoveTo (GameObject.Find ("Replay_Button"), iTween.Hash ("y", -2.79f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "delay", 0.5f));
				// celebrate starts 1 s later.
				Invoke ("celebrate", 1);
		}
		void celebrate ()
		{
				// Next_button slides off to x 9.34 and the text comes down to y 2.13. After the
				// first pass both are already in place, so later passes do not move them.
				iTween.MoveTo (GameObject.Find ("Next_button"), iTween.Hash ("x", 9.344948f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.1f));
				iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 2.132194f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "delay", 0.1f));
				// Order 200 draws these particles above the other effects, which use 100.
				GameObject.Find ("final_particles").particleSystem.renderer.sortingOrder = 200;
				GameObject.Find ("final_particles").particleSystem.Play ();
				GameObject.Find ("finalsounds").audio.Play ();
				// Calls itself again every 2.3 s, so the particles and sound repeat until another
				// scene is loaded.
				Invoke ("celebrate", 2.3f);
		}
		void Home_ButtonAction ()
		{
				// Loads the scene at build index 0.
				Application.LoadLevel (0);
		}
		
		void Replay_ButtonAction ()
		{
				// Loads the scene at build index 1.
				Application.LoadLevel(1);
		}
}
