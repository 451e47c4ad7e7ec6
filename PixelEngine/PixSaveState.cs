/*
 * Stores key=value lines in SaveState.txt in the working directory. Every call reads the whole
 * file, and SetString rewrites it.
 */
using System.Collections.Generic;
using System.IO;

namespace PixelEngine
{
	public static class PixSaveState
	{
		private const string FileName = "SaveState.txt";

		public static string GetString(string key)
		{
			foreach (string line in ReadLines())
			{
				// Matching "key=" keeps a key from matching a longer key that starts with it. The
				// first matching line wins, and a missing file or key gives null.
				if (line.StartsWith(key + "="))
					return line.Substring(key.Length + 1);
			}
			return null;
		}

		public static void SetString(string key, string value)
		{
			List<string> lines = ReadLines();
			// Drops every old line for the key and appends the new one at the end.
			lines.RemoveAll(line => line.StartsWith(key + "="));
			lines.Add(key + "=" + value);
			File.WriteAllLines(FileName, lines);
		}

		private static List<string> ReadLines()
		{
			return File.Exists(FileName) ? new List<string>(File.ReadAllLines(FileName)) : new List<string>();
		}
	}
}
