using UnityEngine;
/// <summary>
/// Lets the saw be dragged onto the tree of its stage and each plank onto the truck. Picking an
/// object up pauses its pulse; scale() and scale2() resume the saw's.
/// </summary>
public class DragScene2 : DragScene
{
	protected override void OnMouseDown ()
	{
		base.OnMouseDown ();
		iTween.Pause (gameObject);
	}

	protected override void Drop (GameManager flags)
	{
		scene2 level = FindObjectOfType<scene2> ();
		if (flags.p1)
			Reach ("t1", ref flags.p1, level.step2);
		else if (flags.p2)
			Reach ("bus", ref flags.p2, level.scale);
		else if (flags.p3)
			Reach ("t2", ref flags.p3, level.step12);
		else if (flags.p4)
			Reach ("bus", ref flags.p4, level.scale2);
		else if (flags.p5)
			Reach ("t3", ref flags.p5, level.step22);
		else if (flags.p6)
			Reach ("bus", ref flags.p6, level.step31);
	}
}
