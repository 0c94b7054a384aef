/*
 * Plain mutable record describing one dragon; it holds data and has no behavior.
 */
namespace BrataRen.MergeDragons
{
	public class GGDragonInfo
	{
		public Monster monster;
		public string prefabName;
		public string firstName;
		public int level;
		public int power;
		public bool isSummoned;
		public string levelId;
	}
}
