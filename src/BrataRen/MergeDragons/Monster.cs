namespace BrataRen.MergeDragons
{
	/// <summary>
	/// A dragon living in a level. A friend's camp only reads its saved info, so it has none here.
	/// </summary>
	public class Monster
	{
	}
}
