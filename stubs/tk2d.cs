// Stand-in for 2D Toolkit (tk2d): sprites that show one sprite of a shared collection, and
// buttons that the host clicks.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly List<string> spriteNames = new List<string> ();

	/// <summary>The sprite's index; an unknown name gives -1 and is logged.</summary>
	public int GetSpriteIdByName (string name)
	{
		int id = spriteNames.IndexOf (name);
		if (id < 0)
			Debug.Log ("No sprite named " + name + " in the collection");
		return id;
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color (1f, 1f, 1f, 1f);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection;
	/// <summary>The id of the sprite it shows; -1 keeps the sprite the scene gave it.</summary>
	public int spriteId = -1;

	public void SetSprite (int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;

	/// <summary>While enabled and on an object with a BoxCollider, sends messageName to targetObject.</summary>
	public bool Click ()
	{
		if (!enabled || GetComponent<BoxCollider> () == null)
			return false;
		targetObject.SendMessage (messageName);
		return true;
	}
}
