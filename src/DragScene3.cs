using UnityEngine;
/// <summary>
/// Lets each part of the building be dragged onto the house; the last one finishes the level.
/// </summary>
public class DragScene3 : DragScene
{
	protected override void Drop (GameManager flags)
	{
		scene3 level = FindObjectOfType<scene3> ();
		if (flags.p1)
			Reach ("house", ref flags.p1, level.step2);
		else if (flags.p2)
			Reach ("house", ref flags.p2, level.step4);
		else if (flags.p3)
			Reach ("house", ref flags.p3, level.step6);
		else if (flags.p4)
			Reach ("house", ref flags.p4, level.step8);
		else if (flags.p5)
			Reach ("house", ref flags.p5, level.step10);
		else if (flags.p6)
			Reach ("house", ref flags.p6, level.step12);
		else if (flags.p7)
			Reach ("house", ref flags.p7, level.step22);
	}
}
