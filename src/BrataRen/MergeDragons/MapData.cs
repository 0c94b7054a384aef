using System.Collections.Generic;
using System.Xml.Linq;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// The cells of a land: the base land's cells with each overlay's laid over them. A level file is
	/// a Level element with width and height, holding Cell elements with x, y and type.
	/// </summary>
	public class MapData
	{
		public readonly GGGrid<string> cells;

		public MapData(LoadedXmlData i_land, List<string> i_overlays)
		{
			XElement level = i_land.document.Root;
			cells = new GGGrid<string>((int)level.Attribute("width"), (int)level.Attribute("height"));
			LayOver(i_land);

			if (i_overlays != null)
			{
				foreach (string overlay in i_overlays)
				{
					LayOver(new LoadedXmlData(overlay));
				}
			}
		}

		/// <summary>
		/// Cells outside the base land are dropped.
		/// </summary>
		private void LayOver(LoadedXmlData i_land)
		{
			foreach (XElement cell in i_land.document.Root.Elements("Cell"))
			{
				cells.Set(new GGIndex((int)cell.Attribute("x"), (int)cell.Attribute("y")), (string)cell.Attribute("type"));
			}
		}
	}
}
