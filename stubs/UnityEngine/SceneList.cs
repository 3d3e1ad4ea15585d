// Stand-in for the scenes and prefabs of the Unity project: reads the game's plain scene list.
// A line "scene NAME [NAME …]" starts a scene, "prefab PATH [PATH …]" a prefab that Resources.Load(PATH)
// gives (several names share one content); below it, one object a line, "Name [Tag] : Component, Component",
// a child indented one tab (or two spaces) under its parent. '#' starts a comment.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	internal sealed class SceneList
	{
		internal sealed class Entry
		{
			public string Name;
			public string Tag;
			public readonly List<string> Components = new List<string>();
			public readonly List<Entry> Children = new List<Entry>();
		}

		public readonly Dictionary<string, List<Entry>> Scenes = new Dictionary<string, List<Entry>>();
		public readonly Dictionary<string, Entry> Prefabs = new Dictionary<string, Entry>();
		string[] prefabPaths;
		public string First;

		public static SceneList Parse(string text)
		{
			SceneList list = new SceneList();
			List<Entry> roots = null;
			List<Entry> stack = new List<Entry>();
			foreach (string raw in text.Replace("\r", "").Split('\n'))
			{
				string line = raw.Split('#')[0].TrimEnd();
				if (line.Trim().Length == 0) continue;
				string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (words[0] == "scene")
				{
					roots = new List<Entry>();
					list.prefabPaths = null;
					foreach (string name in words.Skip(1)) list.Scenes[name] = roots;
					if (list.First == null) list.First = words[1];
					continue;
				}
				if (words[0] == "prefab")
				{
					roots = new List<Entry>();
					list.prefabPaths = words.Skip(1).ToArray();
					continue;
				}
				int depth = 0;
				string rest = line;
				while (rest.StartsWith("\t") || rest.StartsWith("  ")) { depth++; rest = rest.StartsWith("\t") ? rest.Substring(1) : rest.Substring(2); }
				Entry e = new Entry();
				string head = rest;
				int colon = rest.IndexOf(':');
				if (colon >= 0)
				{
					head = rest.Substring(0, colon);
					e.Components.AddRange(rest.Substring(colon + 1).Split(',').Select(c => c.Trim()).Where(c => c.Length > 0));
				}
				int bracket = head.IndexOf('[');
				if (bracket >= 0)
				{
					e.Tag = head.Substring(bracket + 1, head.IndexOf(']') - bracket - 1).Trim();
					head = head.Substring(0, bracket);
				}
				e.Name = head.Trim();
				if (depth == 0)
				{
					roots.Add(e);
					if (list.prefabPaths != null) foreach (string path in list.prefabPaths) list.Prefabs[path] = e;
				}
				else stack[depth - 1].Children.Add(e);
				if (stack.Count > depth) stack.RemoveRange(depth, stack.Count - depth);
				stack.Add(e);
			}
			return list;
		}
	}
}
