using UnityEngine;

/// <summary>
/// The bob of a hint arrow: it moves a little down and back, for ever.
/// </summary>
public class DownArrowEffect : MonoBehaviour
{
	void Start ()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("y", transform.position.y - 0.2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
