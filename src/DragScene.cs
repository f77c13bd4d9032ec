using UnityEngine;
/// <summary>
/// The drag rules that the four levels' drag scripts share. A fresh component is added for each
/// stage: let go near its target, it removes itself, clears its stage's flag and calls the level's
/// step for that stage; let go anywhere else, the object goes back where it was picked up.
/// </summary>
public abstract class DragScene : MonoBehaviour
{
	Vector3 start;

	protected virtual void OnMouseDown ()
	{
		start = transform.position;
	}

	void OnMouseDrag ()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}

	void OnMouseUp ()
	{
		Drop (GameManager.Instance);
	}

	/// <summary>Picks the stage whose flag is set and calls Reach with its target and step.</summary>
	protected abstract void Drop (GameManager flags);

	protected void Reach (string target, ref bool flag, System.Action step)
	{
		Vector3 goal = GameObject.Find (target).transform.position;
		goal.z = transform.position.z;
		if (Vector3.Distance (transform.position, goal) > 1.5f) {
			transform.position = start;
			return;
		}
		Destroy (this);
		flag = false;
		step ();
	}
}
