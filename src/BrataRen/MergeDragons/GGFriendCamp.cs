/*
 * Builds the map and save data for viewing a friend's camp. Every constructor loads the home land
 * map. The two-string constructor also decodes base64 strings into the camp's level data and owned
 * dragons. The home map gets one extra overlay land for any premium-land state other than
 * NotInTestGroup.
 */
using System.Collections.Generic;

namespace BrataRen.MergeDragons
{
	public class GGFriendCamp
	{
		public MapData map;
		public SaveData_Level level;
		public SaveData_OwnedMonsters monsters;

		public GGFriendCamp()
		{
			map = LoadCampMapData();
		}

		public GGFriendCamp(string campStr, string dragonsStr)
		{
			map = LoadCampMapData();
			// Both strings must be valid base64, or Convert.FromBase64String throws.
			level = new SaveData_Level(new GGBinaryReader(System.Convert.FromBase64String(campStr)));
			monsters = new SaveData_OwnedMonsters();
			monsters.Read(new GGBinaryReader(System.Convert.FromBase64String(dragonsStr)));
		}

		private MapData LoadCampMapData()
		{
			var homeLand = new LoadedXmlData("Levels/Level_Home");
			
			List<string> landsToOverlay = null;
			if (MergeDragonsAppConfig.PREMIUM_LAND_2_STATE != PremiumLand2State.NotInTestGroup)
			{
				landsToOverlay = new List<string>
				{
					"Levels/Level_Home - Add PL2"
				};
			}
			
			return new MapData(homeLand, landsToOverlay);
		}
	}
}
