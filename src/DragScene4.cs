using UnityEngine;
/// <summary>
/// Lets each part of the vehicle, then the two fuel cans, be dragged onto the truck.
/// </summary>
public class DragScene4 : DragScene
{
	protected override void Drop (GameManager flags)
	{
		scene4 level = FindObjectOfType<scene4> ();
		if (flags.p1)
			Reach ("truck", ref flags.p1, level.step2);
		else if (flags.p2)
			Reach ("truck", ref flags.p2, level.step4);
		else if (flags.p3)
			Reach ("truck", ref flags.p3, level.step6);
		else if (flags.p4)
			Reach ("truck", ref flags.p4, level.step8);
		else if (flags.p5)
			Reach ("truck", ref flags.p5, level.step10);
		else if (flags.p6)
			Reach ("truck", ref flags.p6, level.step12);
		else if (flags.p7)
			Reach ("truck", ref flags.p7, level.step14);
		else if (flags.p8)
			Reach ("truck", ref flags.p8, level.step20);
		else if (flags.p11)
			Reach ("truck", ref flags.p11, level.step22);
		else if (flags.p12)
			Reach ("truck", ref flags.p12, level.stepText);
	}
}
