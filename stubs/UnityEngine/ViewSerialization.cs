// Stand-in for the serialized state of Unity's views (prefabs), as the stand-in's text views (.prefab) give it.
// A component may carry values for its public properties or fields: "Slider(minValue=0; maxValue=10)"; and once a
// view is read, each public field of a Component type left null on a component in the view gets that component from
// the view's object named as the field (Unity keeps such references in the prefab). Plain Unity stand-in.
using System;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static partial class Resources
	{
		static void AddViewComponent(GameObject go, string spec)
		{
			int open = spec.IndexOf('(');
			Component c = go.AddComponent(FindType((open < 0 ? spec : spec.Substring(0, open)).Trim()));
			if (open < 0) return;
			foreach (string pair in spec.Substring(open + 1).TrimEnd(')').Split(';'))
			{
				int eq = pair.IndexOf('=');
				if (eq < 0) continue;
				string member = pair.Substring(0, eq).Trim(), text = pair.Substring(eq + 1).Trim();
				PropertyInfo p = c.GetType().GetProperty(member);
				FieldInfo f = p == null ? c.GetType().GetField(member) : null;
				Type t = p != null ? p.PropertyType : f.FieldType;
				object v = t.IsEnum ? Enum.Parse(t, text) : Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
				if (p != null) p.SetValue(c, v);
				else f.SetValue(c, v);
			}
		}

		static void BindViewReferences(GameObject root)
		{
			Transform[] all = root.GetComponentsInChildren<Transform>(true);
			foreach (Component c in root.GetComponentsInChildren<Component>(true))
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (!typeof(Component).IsAssignableFrom(f.FieldType) || f.GetValue(c) as Object) continue;
					foreach (Transform t in all)
						if (t.name == f.Name && t.GetComponent(f.FieldType) != null)
						{
							f.SetValue(c, t.GetComponent(f.FieldType));
							break;
						}
				}
		}
	}
}
