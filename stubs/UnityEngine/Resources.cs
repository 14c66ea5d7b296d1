// Stand-in for UnityEngine.Resources (Unity engine): Load gives a blank asset named after the path's last part (a Font under "Fonts/", else a Texture2D).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			if (path == null)
			{
				return null;
			}
			if (loaded.TryGetValue(path, out Object asset) && asset != null)
			{
				return asset;
			}
			string assetName = path.Substring(path.LastIndexOf('/') + 1);
			if (path.StartsWith("Fonts/", System.StringComparison.OrdinalIgnoreCase))
			{
				asset = new Font(assetName);
			}
			else
			{
				asset = new Texture2D { name = assetName };
			}
			loaded[path] = asset;
			return asset;
		}
	}
}
