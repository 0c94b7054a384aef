using System.Collections.Generic;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// A camp's level save. Its format, field by field: string levelId; int itemCount; then for each
	/// item int x, int y, string itemId (the item standing on that cell).
	/// </summary>
	public class SaveData_Level
	{
		public string levelId;
		public Dictionary<GGIndex, string> items = new Dictionary<GGIndex, string>();

		public SaveData_Level(GGBinaryReader i_reader)
		{
			levelId = i_reader.ReadString();
			int itemCount = i_reader.ReadInt32();
			for (int i = 0; i < itemCount; i++)
			{
				int x = i_reader.ReadInt32();
				int y = i_reader.ReadInt32();
				items[new GGIndex(x, y)] = i_reader.ReadString();
			}
		}
	}
}
