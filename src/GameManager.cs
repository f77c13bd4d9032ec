/// <summary>
/// Holds the stage flags: a level script sets one when it makes a part draggable, and the drag
/// script clears it when the part is dropped in place. One object serves the whole game, so the
/// flags outlive a level load.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager ();
	public bool p1, p2, p3, p4, p5, p6, p7, p8, p11, p12;
}
