using UnityEngine;
/// <summary>
/// Lets the hammer, three times, and then the bomb be dragged onto the house.
/// </summary>
public class DragScene1 : DragScene
{
	protected override void Drop (GameManager flags)
	{
		scene1 level = FindObjectOfType<scene1> ();
		if (flags.p1)
			Reach ("house", ref flags.p1, level.hammer1);
		else if (flags.p2)
			Reach ("house", ref flags.p2, level.hammer2);
		else if (flags.p3)
			Reach ("house", ref flags.p3, level.hammer3);
		else if (flags.p4)
			Reach ("house", ref flags.p4, level.blast);
	}
}
