// Stand-in for 2D Toolkit, an outside Unity asset that renders and is not rebuilt here: only the
// members the level scripts call, with each change that a player would see printed.
using UnityEngine;

public class tk2dSprite : Component
{
	Color tint = new Color (1, 1, 1, 1);

	public Color color
	{
		get { return tint; }
		set
		{
			tint = value;
			Debug.Log (gameObject.name + " colour " + value);
		}
	}
}

public class tk2dTextMesh : Component
{
	public string text
	{
		set { Debug.Log (gameObject.name + " text " + value); }
	}
}

/// <summary>A tap sends messageName to targetObject while the button is enabled; the player sets both for each level.</summary>
public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;
}

public class tk2dSpriteAnimator : Component
{
	public void Play ()
	{
		Debug.Log (gameObject.name + " animation plays");
	}

	public void Stop ()
	{
		Debug.Log (gameObject.name + " animation stops");
	}
}
