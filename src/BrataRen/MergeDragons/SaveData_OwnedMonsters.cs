using System.Collections.Generic;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// The dragons a player owns. Their format, field by field: int count; then for each dragon
	/// string prefabName, string firstName, int level, int power, bool isSummoned, string levelId.
	/// </summary>
	public class SaveData_OwnedMonsters
	{
		public List<GGDragonInfo> dragons = new List<GGDragonInfo>();

		public void Read(GGBinaryReader i_reader)
		{
			int count = i_reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				dragons.Add(new GGDragonInfo
				{
					prefabName = i_reader.ReadString(),
					firstName = i_reader.ReadString(),
					level = i_reader.ReadInt32(),
					power = i_reader.ReadInt32(),
					isSummoned = i_reader.ReadBoolean(),
					levelId = i_reader.ReadString()
				});
			}
		}
	}
}
