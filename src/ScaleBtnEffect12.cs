using UnityEngine;

/// <summary>
/// The idle pulse that marks a usable button or tool: the scale goes up to 1.1 and back,
/// for ever. iTween.Stop on the object ends it.
/// </summary>
public class ScaleBtnEffect12 : MonoBehaviour
{
	void Start ()
	{
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
