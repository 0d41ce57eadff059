// Stand-in for the phone's share sheet plug-in, not rebuilt: prints what would be shared.
using System;
using System.IO;

namespace SocialConnector
{
	public static class SocialConnector
	{
		public static void Share(string text, string url, string textureUrl)
		{
			Console.WriteLine("share: " + text + " " + url + " " + textureUrl + (File.Exists(textureUrl) ? " (image written)" : " (no image)"));
		}
	}
}
