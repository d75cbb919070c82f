/*
 * Runs a four-pool selection screen. Start slides the board and the Next and Back buttons into
 * view. NextAction and BackAction then slide one pool out to the left and bring another to the
 * centre at x 0.94, stepping counter as they go. Each slide ends in an iTween oncomplete callback,
 * which parks the pool that left at local x 8.97, plays the shower sound and re-enables the
 * buttons. The ShipN actions store a choice of 1 to 4 in GameManager and load scene 2.
 * Back_buttonAction loads scene 0.
 */
using UnityEngine;

using System.Collections;


public class Selection_Scene : MonoBehaviour
{
	public GameObject Pool1;
	public GameObject Pool2;
	public GameObject Pool3;
	public GameObject Pool4;
	/// <summary>
	/// Holds the shown pool minus one, so 0 is Pool1 and 3 is Pool4. NextAction raises it to 4 for
	/// the wrap back to Pool1, and wrappedToPool1 then sets it to 0.
	/// </summary>
	public int counter;
	public GameObject Next;
	public GameObject Back;
	public GameObject Showerparticles;
	public GameObject ShowerSound;
	public GameObject MoveSound;
	public GameObject Nextscene;

	void Start () 
	{
		// When the board arrives, rockBoard starts its endless rocking.
		iTween.MoveTo(GameObject.Find("Board"),iTween.Hash("y",2.49f,"time",1.3f,"easetype",iTween.EaseType.linear,"delay",0.23f,"oncomplete","rockBoard","oncompletetarget",this.gameObject));
		// Gives the water particles sorting order 10. The arrival callbacks raise the shower
		// particles to 200 so they draw above the water.
		GameObject.Find ("Waterparticles").particleSystem.renderer.sortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("y",1.52f,"time",1.3f,"easetype",iTween.EaseType.linear,"delay",0.13f));
		iTween.MoveTo(GameObject.Find("Back"),iTween.Hash("y",-1.26f,"time",1.3f,"easetype",iTween.EaseType.linear,"delay",0.23f));
	
	}
	
	void rockBoard () 
	{
		// The pingPong loop swings the board between its current rotation and z 2 degrees, two
		// seconds each way, and never ends.
		iTween.RotateTo(GameObject.Find("Board"),iTween.Hash("z",2f,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Timed for the slides: the move sound starts 0.6 s in, just after the 0.5 s tween delay, and
	/// the shower particles run for 2.1 s before stopping.
	/// </summary>
	IEnumerator slideSounds()
	{
		yield return new WaitForSeconds (0.6f);
		MoveSound.audio.Play ();
		Showerparticles.particleSystem.Play ();
		yield return new WaitForSeconds (2.1f);
		Showerparticles.particleSystem.Stop ();
		
	}

	
	/// <summary>
	/// Checks counter after the increment, and only one branch can match each press. For example,
	/// pressing Next at Pool2 turns 1 into 2, so Pool2 leaves to x -9.17 and Pool3 arrives over 3.5
	/// s.
	/// </summary>
	void NextAction()
	{
		// Next and Back stay disabled until the incoming pool's oncomplete callback runs, so the
		// counter cannot change while a slide is still playing.
		counter++;
		Next.GetComponent<tk2dButton>().enabled = false;
		Back.GetComponent<tk2dButton>().enabled = false;
		if (counter==1){
		iTween.MoveTo(Pool1,iTween.Hash("x",-9.17f,"time",3.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f));
		// iTween finds callbacks by their string name; renaming an arrivedAt or backAt callback
		// without updating these strings stops the buttons being re-enabled.
		iTween.MoveTo(Pool2,iTween.Hash("x",0.94f,"time",3.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f,"oncomplete","arrivedAtPool2","oncompletetarget",this.gameObject));
		StartCoroutine (slideSounds());}
		if (counter==2){
			iTween.MoveTo(Pool2,iTween.Hash("x",-9.17f,"time",3.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f));
			iTween.MoveTo(Pool3,iTween.Hash("x",0.94f,"time",3.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f,"oncomplete","arrivedAtPool3","oncompletetarget",this.gameObject));
			StartCoroutine (slideSounds());
		}
		if (counter==3){
			iTween.MoveTo(Pool3,iTween.Hash("x",-9.17f,"time",3.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f));
			iTween.MoveTo(Pool4,iTween.Hash("x",0.94f,"time",3.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f,"oncomplete","arrivedAtPool4","oncompletetarget",this.gameObject));
			StartCoroutine (slideSounds());
		}
		// Wraps around: Pool4 leaves and Pool1 comes back in, with wrappedToPool1 as the callback.
		if (counter==4){
			iTween.MoveTo(Pool4,iTween.Hash("x",-9.17f,"time",3.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f));
			iTween.MoveTo(Pool1,iTween.Hash("x",0.94f,"time",3.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f,"oncomplete","wrappedToPool1","oncompletetarget",this.gameObject));
			StartCoroutine (slideSounds());
		}

	}
	void arrivedAtPool3()
	{
		// Every arrival callback does this: the shower particles go to sorting order 200, and the
		// pool that just left is parked at local x 8.97 so a later slide brings it in from there.
		Showerparticles.particleSystem.renderer.sortingOrder = 200;
		Pool2.transform.localPosition = new Vector2 (8.97f,-0.07f);
		ShowerSound.audio.Play ();
		Next.GetComponent<tk2dButton>().enabled = true;
		Back.GetComponent<tk2dButton>().enabled = true;
	}
	
	void arrivedAtPool4()
	{
		Showerparticles.particleSystem.renderer.sortingOrder = 200;
		Pool3.transform.localPosition = new Vector2 (8.97f,-0.07f);
		ShowerSound.audio.Play ();
		Next.GetComponent<tk2dButton>().enabled = true;
		Back.GetComponent<tk2dButton>().enabled = true;
	}
	
	void wrappedToPool1()
	{
		Showerparticles.particleSystem.renderer.sortingOrder = 200;
		Pool4.transform.localPosition = new Vector2 (8.97f,-0.07f);
		ShowerSound.audio.Play ();
		Next.GetComponent<tk2dButton>().enabled = true;
		// Reset after the fourth step, so the next press gives counter 1 again and the cycle
		// restarts with Pool1 leaving. Back stays disabled, as at the first pool.
		counter = 0;
	}
	
	void backAtPool2()
	{
		Showerparticles.particleSystem.renderer.sortingOrder = 200;
		Pool3.transform.localPosition = new Vector2 (8.97f,-0.07f);
		ShowerSound.audio.Play ();
		Back.GetComponent<tk2dButton>().enabled = true;
		Next.GetComponent<tk2dButton>().enabled = true;
	}
	
	void backAtPool3()
	{
		Showerparticles.particleSystem.renderer.sortingOrder = 200;
		Pool4.transform.localPosition = new Vector2 (8.97f,-0.07f);
		ShowerSound.audio.Play ();
		Back.GetComponent<tk2dButton>().enabled = true;
		Next.GetComponent<tk2dButton>().enabled = true;
	}
	void arrivedAtPool2()
	{
		Showerparticles.particleSystem.renderer.sortingOrder = 200;
		Pool1.transform.localPosition = new Vector2 (8.97f,-0.07f);
		ShowerSound.audio.Play ();
		Next.GetComponent<tk2dButton>().enabled = true;
		Back.GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Mirrors NextAction, but decrements first and uses quicker 1.5 s slides to x -8.17. For
	/// example, at Pool4 counter goes from 3 to 2, so Pool4 leaves and Pool3 returns.
	/// </summary>
	void BackAction()
	{
		counter--;
		Back.GetComponent<tk2dButton>().enabled = false;
		Next.GetComponent<tk2dButton>().enabled = false;
		if (counter==2){
			iTween.MoveTo(Pool4,iTween.Hash("x",-8.17f,"time",1.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f));
			iTween.MoveTo(Pool3,iTween.Hash("x",0.94f,"time",1.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f,"oncomplete","backAtPool3","oncompletetarget",this.gameObject));
			StartCoroutine (slideSounds());
		}
		if (counter==1){
			iTween.MoveTo(Pool3,iTween.Hash("x",-8.17f,"time",1.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f));
			iTween.MoveTo(Pool2,iTween.Hash("x",0.94f,"time",1.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f,"oncomplete","backAtPool2","oncompletetarget",this.gameObject));
			StartCoroutine (slideSounds());
		}
		if (counter==0){
			iTween.MoveTo(Pool2,iTween.Hash("x",-8.17f,"time",1.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f));
			iTween.MoveTo(Pool1,iTween.Hash("x",0.94f,"time",1.5f,"easetype",iTween.EaseType.easeOutBack,"delay",0.5f,"oncomplete","backAtPool1","oncompletetarget",this.gameObject));
			StartCoroutine (slideSounds());
		}
	}

	void backAtPool1()
	{
		Showerparticles.particleSystem.renderer.sortingOrder = 200;
		Pool2.transform.localPosition = new Vector2 (8.97f,-0.07f);
		ShowerSound.audio.Play ();
		// Back is left disabled because Pool1 is the first stop.
		Back.GetComponent<tk2dButton>().enabled = false;
		Next.GetComponent<tk2dButton>().enabled = true;
	}
	
	/// <summary>
	/// Plays the Nextscene sound, stores 1 as the selected character in GameManager and starts the
	/// delayed load. Ship2Action to Ship4Action do the same with 2, 3 and 4.
	/// </summary>
	void Ship1Action()
	{
		Nextscene.audio.Play ();
		GameManager.Instance.i_selectedChar = 1;
		StartCoroutine (loadCollection ());
	}
	
	void Ship2Action()
	{
		GameManager.Instance.i_selectedChar = 2;
		Nextscene.audio.Play ();
		StartCoroutine (loadCollection ());
	}
	
	void Ship3Action()
	{
		GameManager.Instance.i_selectedChar = 3;
		Nextscene.audio.Play ();
		StartCoroutine (loadCollection ());
	}
	
	void Ship4Action()
	{
		GameManager.Instance.i_selectedChar = 4;
		Nextscene.audio.Play ();

		StartCoroutine (loadCollection ());
	}
	
	void Back_buttonAction()
	{
		Application.LoadLevel (0);
	}

	/// <summary>
	/// The 0.5 s wait lets the Nextscene sound play before LoadLevel replaces this scene with scene
	/// 2.
	/// </summary>
	IEnumerator loadCollection()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel (2);

	}
}
