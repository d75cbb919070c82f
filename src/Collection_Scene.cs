/*
 * Runs a pick-up round in two stages of four, counted in the shared GameManager.Instance.counter,
 * which Start sets to zero. Each Action method removes the object it is named after, tints a
 * matching Tool sprite to plain white, plays the star particles and adds one to the counter.
 * Update watches the count. At 4 it enables the T2, T3, T4 and T12 buttons, moves Tool1, Tool3,
 * Tool5 and Tool6 up and shows Tool2, Tool4, Tool7 and Tool8 at full scale. At 8 it plays the
 * completion sound and slides the next button in.
 */
using UnityEngine;
using UnityEngine.UI;

public class Collection_Scene : MonoBehaviour
{
		/// <summary>
		/// Set on the first frame the counter reaches 8, so the completion sound and the
		/// next-button slide happen once.
		/// </summary>
		bool isCompleted;

		void Start ()
		{
				GameManager.Instance.counter = 0;
		}
		//This Start Method Contains Counter is Zero Because Counter is Used To Complete The Game
		void Update ()
		{
				// This branch has no flag of its own, so its calls run on every frame while the
				// counter stays at 4 and stop once the fifth item raises it. The tools moved up
				// here are the ones tinted by T9Action, SoapAction, tyreAction and Brush1Action.
				// The tools shown by scale are the ones T2, T3, T4 and T12 tint.
				if (GameManager.Instance.counter == 4) {
						GameObject.Find ("T2").GetComponent<tk2dButton> ().enabled = true;
						GameObject.Find ("T3").GetComponent<tk2dButton> ().enabled = true;
						GameObject.Find ("T4").GetComponent<tk2dButton> ().enabled = true;
						GameObject.Find ("T12").GetComponent<tk2dButton> ().enabled = true;
						iTween.MoveTo (GameObject.Find ("Tool1"), iTween.Hash ("y", 9.37f, "delay", 0.5f, "time", 0.2f));
						iTween.MoveTo (GameObject.Find ("Tool3"), iTween.Hash ("y", 9.37f, "delay", 0.5f, "time", 0.2f));
						iTween.MoveTo (GameObject.Find ("Tool5"), iTween.Hash ("y", 9.37f, "delay", 0.5f, "time", 0.2f));
						iTween.MoveTo (GameObject.Find ("Tool6"), iTween.Hash ("y", 9.37f, "delay", 0.5f, "time", 0.2f));
						GameObject.Find ("Tool2").transform.localScale = new Vector3 (1f, 1f, 1f);
						GameObject.Find ("Tool4").transform.localScale = new Vector3 (1f, 1f, 1f);
						GameObject.Find ("Tool7").transform.localScale = new Vector3 (1f, 1f, 1f);
						GameObject.Find ("Tool8").transform.localScale = new Vector3 (1f, 1f, 1f);
				}
				// Reaching 8 takes one increment from each of the eight Action methods, and each
				// one destroys its own object.
				if (GameManager.Instance.counter == 8 && !isCompleted) {
						isCompleted = true;
						GameObject.Find ("CompoleteSound").audio.Play ();
						nextbtn ();
				}
		}
		//This Method is Used To Display The Next_Button
		void nextbtn ()
		{
				// Slides next_button to x 4.37 after 0.5 s over 0.2 s, linear and played once.
				iTween.MoveTo (GameObject.Find ("next_button"), iTween.Hash ("x", 4.37f, "delay", 0.5f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		//This Method Is Used To Load The Next Level
		void next_buttonAction ()
		{
				// Loads the scene at build index 3.
				Application.LoadLevel (3);
		}
		void T2Action ()
		{
				// Stops and removes the item's tween, disables its button and shrinks it to zero
				// scale before destroying it. Destroy on a GameObject takes effect only at the end
				// of the frame, so the zero scale hides the item straight away.
				iTween.Stop (GameObject.Find ("T2"));
				Destroy (GameObject.Find ("T2").GetComponent<iTween> ());
				GameObject.Find ("T2").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("T2").transform.localScale = new Vector3 (0, 0, 0);
				Destroy (GameObject.Find ("T2"));
				// A white, fully opaque tint shows Tool8 in its sprite's own colors.
				GameObject.Find ("Tool8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				// Sorting order 100 draws the particles in front of sprites with lower orders.
				GameObject.Find ("Starsparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starsparticles").particleSystem.Play ();
				// One of eight increments; the fourth and the eighth trigger the two stages in
				// Update.
				GameManager.Instance.counter++;
		}
		void T3Action ()
		{
				// Same steps as T2Action; Tool7 is tinted.
				iTween.Stop (GameObject.Find ("T3"));
				Destroy (GameObject.Find ("T3").GetComponent<iTween> ());
				GameObject.Find ("T3").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("T3").transform.localScale = new Vector3 (0, 0, 0);
				Destroy (GameObject.Find ("T3"));
				GameObject.Find ("Tool7").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Starsparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starsparticles").particleSystem.Play ();
				GameManager.Instance.counter++;
		}
		void T4Action ()
		{
				// Same steps as T2Action; Tool2 is tinted.
				iTween.Stop (GameObject.Find ("T4"));
				Destroy (GameObject.Find ("T4").GetComponent<iTween> ());
				GameObject.Find ("T4").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("T4").transform.localScale = new Vector3 (0, 0, 0);
				Destroy (GameObject.Find ("T4"));
				GameObject.Find ("Tool2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Starsparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starsparticles").particleSystem.Play ();
				GameManager.Instance.counter++;
		}
		void T9Action ()
		{
				// Same steps as T2Action; Tool6 is tinted.
				iTween.Stop (GameObject.Find ("T9"));
				Destroy (GameObject.Find ("T9").GetComponent<iTween> ());
				GameObject.Find ("T9").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("T9").transform.localScale = new Vector3 (0, 0, 0);
				Destroy (GameObject.Find ("T9"));
				GameObject.Find ("Tool6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Starsparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starsparticles").particleSystem.Play ();
				GameManager.Instance.counter++;
		}
		void SoapAction ()
		{
				// Same steps as T2Action; Tool3 is tinted.
				iTween.Stop (GameObject.Find ("Soap"));
				Destroy (GameObject.Find ("Soap").GetComponent<iTween> ());
				GameObject.Find ("Soap").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Soap").transform.localScale = new Vector3 (0, 0, 0);
				Destroy (GameObject.Find ("Soap"));
				GameObject.Find ("Tool3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Starsparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starsparticles").particleSystem.Play ();
				GameManager.Instance.counter++;
		}
		void tyreAction ()
		{
				// Same steps as T2Action; Tool1 is tinted.
				iTween.Stop (GameObject.Find ("tyre"));
				Destroy (GameObject.Find ("tyre").GetComponent<iTween> ());
				GameObject.Find ("tyre").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("tyre").transform.localScale = new Vector3 (0, 0, 0);
				Destroy (GameObject.Find ("tyre"));
				GameObject.Find ("Tool1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Starsparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starsparticles").particleSystem.Play ();
				GameManager.Instance.counter++;
		}
		void Brush1Action ()
		{
				// Same steps as T2Action; Tool5 is tinted.
				iTween.Stop (GameObject.Find ("Brush1"));
				Destroy (GameObject.Find ("Brush1").GetComponent<iTween> ());
				GameObject.Find ("Brush1").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Brush1").transform.localScale = new Vector3 (0, 0, 0);
				Destroy (GameObject.Find ("Brush1"));
				GameObject.Find ("Tool5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Starsparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starsparticles").particleSystem.Play ();
				GameManager.Instance.counter++;
		}
		void T12Action ()
		{
				// Same steps as T2Action; Tool4 is tinted.
				iTween.Stop (GameObject.Find ("T12"));
				Destroy (GameObject.Find ("T12").GetComponent<iTween> ());
				GameObject.Find ("T12").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("T12").transform.localScale = new Vector3 (0, 0, 0);
				Destroy (GameObject.Find ("T12"));
				GameObject.Find ("Tool4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Starsparticles").particleSystem.renderer.sortingOrder = 100;
				GameObject.Find ("Starsparticles").particleSystem.Play ();
				GameManager.Instance.counter++;
		}
}
