// Stand-in for the prefabs' content, which the sources don't hold: the engine builds a prefab from its view
// file under res/prefab/ (res/prefab/<resource path>.txt, else a file of the prefab's or its class's name
// anywhere under res/prefab/). One object a line, indented under its parent: "name: Component ... field=value".
// A child named like a field of its parent's components is bound to that field (a name repeated fills an
// array or list in order; an entry of a [Serializable] class binds its fields to its own children), else a field of a component type that the object carries is bound to it.
// "field=value" sets a field of the line's components: an object of the same view, or another view (or a
// class's blank prefab) by name, for an object field; a blank asset of that name for an art field (a clip),
// the same for each name by commas for a list field (an Animation's animations=a,b, objects of the view);
// else a number, flag, enum value or text; for a list of handlers (a button's onClick) "Class.Method", the
// method of the nearest Class at or above the line; "field=none" leaves a field that the prefab doesn't set empty. What a
// view leaves out is filled blank, as for any placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Views
	{
		static Dictionary<string, string> files;
		/// <summary>The views being built, so that a view that names itself (or its own class) gets a blank part there.</summary>
		static readonly HashSet<string> building = new HashSet<string>();

		/// <summary>The view file of the resource path, else of its last part's name; null where there is none.</summary>
		internal static string Find(string path)
		{
			if (path == null) return null;
			if (files == null) {
				files = new Dictionary<string, string>();
				string root = Path.Combine(Application.dataPath, "res", "prefab");
				if (Directory.Exists(root))
					foreach (string file in Directory.GetFiles(root, "*.txt", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)) {
						string relative = Path.GetRelativePath(root, file).Replace('\\', '/');
						files[relative.Substring(0, relative.Length - 4)] = file;
						files.TryAdd(Path.GetFileNameWithoutExtension(file), file);
					}
			}
			string found;
			return (files.TryGetValue(path, out found) || files.TryGetValue(path.Substring(path.LastIndexOf('/') + 1), out found)) && !building.Contains(found) ? found : null;
		}

		class Line { public int indent; public GameObject go; public readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>(); }

		/// <summary>Builds the view's objects (assets while the engine builds one) and returns the root.</summary>
		internal static GameObject Build(string file)
		{
			building.Add(file);
			try {
				return BuildLines(file);
			} finally {
				building.Remove(file);
			}
		}

		static GameObject BuildLines(string file)
		{
			var lines = new List<Line>();
			var open = new List<Line>();
			foreach (string raw in File.ReadAllLines(file)) {
				string text = raw.TrimEnd();
				if (text.Trim().Length == 0 || text.TrimStart().StartsWith("#")) continue;
				int colon = text.IndexOf(':');
				var line = new Line { indent = text.Length - text.TrimStart().Length };
				line.go = new GameObject((colon < 0 ? text : text.Substring(0, colon)).Trim());
				open.RemoveAll(l => l.indent >= line.indent);
				if (open.Count > 0) line.go.transform.SetParent(open[open.Count - 1].go.transform, false);
				else if (lines.Count > 0) throw new FormatException(file + ": a second root at '" + text + "'");
				foreach (string token in colon < 0 ? new string[0] : text.Substring(colon + 1).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)) {
					int equals = token.IndexOf('=');
					if (equals > 0) line.values.Add(new KeyValuePair<string, string>(token.Substring(0, equals), token.Substring(equals + 1)));
					else line.go.AddComponent(EngineLoop.FindType(token, typeof(Component)) ?? throw new FormatException(file + ": no component " + token));
				}
				open.Add(line);
				lines.Add(line);
			}
			foreach (Line line in lines)
				foreach (Component c in line.go.components.Where(c => !(c is Transform)).ToList())
					foreach (FieldInfo f in EngineLoop.SerializedFields(c.GetType())) {
						var named = line.go.transform.children.Where(t => t.name == f.Name).Select(t => t.gameObject).ToList();
						// Else a field of a component type that the object itself carries is bound to that component.
						object bound = named.Count > 0 ? Bind(f.FieldType, named)
							: f.FieldType != typeof(Transform) && typeof(Component).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null ? line.go.GetComponent(f.FieldType) : null;
						if (bound != null) f.SetValue(c, bound);
					}
			foreach (Line line in lines)
				foreach (var value in line.values.Where(v => v.Value != "none")) {
					var targets = line.go.components.Where(c => !(c is Transform))
						.Select(c => new { c, f = EngineLoop.SerializedFields(c.GetType()).FirstOrDefault(f => f.Name == value.Key) }).Where(t => t.f != null);
					var target = targets.FirstOrDefault() ?? throw new FormatException(file + ": no field " + value.Key + " on " + line.go.name);
					target.f.SetValue(target.c, Parse(target.f.FieldType, value.Value, lines, file, line.go));
				}
			foreach (Line line in lines)
				foreach (Component c in line.go.components.Where(c => !(c is Transform)).ToList())
					EngineLoop.FillPlaceholder(c, 1, line.values.Where(v => v.Value == "none").Select(v => v.Key).ToList());
			return lines[0].go;
		}

		/// <summary>The field's value from the children of its name: one, or all of them for an array or list.</summary>
		static object Bind(Type type, List<GameObject> named)
		{
			Type element = type.IsArray ? type.GetElementType()
				: type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
			if (element == null) return Bind(type, named[0]);
			if (!(element == typeof(GameObject) || typeof(Component).IsAssignableFrom(element) || IsRecord(element))) return null;
			IList list = type.IsArray ? (IList)Array.CreateInstance(element, named.Count) : (IList)Activator.CreateInstance(type);
			for (int i = 0; i < named.Count; i++)
				if (type.IsArray) list[i] = Bind(element, named[i]); else list.Add(Bind(element, named[i]));
			return list;
		}

		static object Bind(Type type, GameObject go)
		{
			if (type == typeof(GameObject)) return go;
			if (IsRecord(type)) {
				// An entry of a [Serializable] class: its fields bound to the children of their names.
				object record = Activator.CreateInstance(type);
				foreach (FieldInfo f in EngineLoop.SerializedFields(type)) {
					var named = go.transform.children.Where(t => t.name == f.Name).Select(t => t.gameObject).ToList();
					if (named.Count > 0) f.SetValue(record, Bind(f.FieldType, named));
				}
				return record;
			}
			if (!typeof(Component).IsAssignableFrom(type)) return null;
			return go.GetComponent(type) ?? (type.IsAbstract ? null : go.AddComponent(type));
		}

		static bool IsRecord(Type type)
		{
			return type.IsClass && !typeof(Object).IsAssignableFrom(type) && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null;
		}

		static object Parse(Type type, string text, List<Line> lines, string file, GameObject at)
		{
			Type handler = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
			if (handler != null && handler.GetConstructor(new[] { typeof(MonoBehaviour), typeof(string) }) != null) {
				// A handler that the prefab binds (NGUI's EventDelegate): the method of the nearest component of its class.
				int dot = text.LastIndexOf('.');
				Component owner = at.GetComponentInParent(EngineLoop.FindType(text.Substring(0, dot), typeof(MonoBehaviour)) ?? throw new FormatException(file + ": no class " + text));
				IList list = (IList)Activator.CreateInstance(type);
				list.Add(Activator.CreateInstance(handler, owner, text.Substring(dot + 1)));
				return list;
			}
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) {
				GameObject go = lines.Select(l => l.go).FirstOrDefault(g => g.name == text)
					?? (Find(text) != null || EngineLoop.FindType(text, typeof(MonoBehaviour)) != null ? EngineLoop.Prefab(text, typeof(GameObject))
						: throw new FormatException(file + ": no object, view or class " + text));
				return Bind(type, go);
			}
			if (type.IsArray && typeof(Object).IsAssignableFrom(type.GetElementType())) {
				// A list of art or of the view's objects (an Animation's clips): the names by commas.
				string[] names = text.Split(',');
				Array items = Array.CreateInstance(type.GetElementType(), names.Length);
				for (int i = 0; i < names.Length; i++) items.SetValue(Parse(type.GetElementType(), names[i], lines, file, at), i);
				return items;
			}
			if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract) {
				// Missing art (a clip, a texture...) is a blank asset of that name.
				var asset = (Object)Activator.CreateInstance(type, true);
				asset.name = text;
				return asset;
			}
			if (type == typeof(string)) return text;
			if (type.IsEnum) return Enum.Parse(type, text);
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
