using System.Xml.Linq;
using UnityEngine;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// An XML file under Resources, loaded by its path without the extension.
	/// </summary>
	public class LoadedXmlData
	{
		public readonly XDocument document;

		public LoadedXmlData(string i_resourcePath)
		{
			document = XDocument.Parse(Resources.Load<TextAsset>(i_resourcePath).text);
		}
	}
}
