// Stand-in for the serialized state of Unity's views (prefabs), as the stand-in's text views (.prefab) give it.
// A component may carry values for its public properties and for its public or [SerializeField] fields:
// "Slider(minValue=0; maxValue=10)". The values are set once the whole view is read:
// - a member of an Object type names an object of the view (a path or a name; a GameObject or a component of it),
//   else an asset: an entry of the same bundle, or a Resources path; art that is not there is a blank placeholder of
//   that name ("Image(sprite=sword)", "MeshRenderer(sharedMaterial=orb)", "LoopScrollRect(cellPrefab=Cell)");
// - "a|b" gives an array or a list ("ShaderList(shaders=Game/Glow|Game/Outline)"); an array or list left unset is empty;
// - a struct or plain class is given as its fields' values in order, separated by spaces ("sizeDelta=200 100",
//   "mItemPrefabDataList=Item 20|Other").
// Each public or [SerializeField] field of a Component type left null gets that component from the view's object
// named as the field (Unity keeps such references in the prefab), and a Text or TextMesh has a font, as in Unity.
// Plain Unity stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static partial class Resources
	{
		static readonly Font s_DefaultFont = new Font("Arial");

		static void AddViewComponent(GameObject go, string spec, List<Action> values, AssetBundle bundle)
		{
			int open = spec.IndexOf('(');
			Component c = go.AddComponent(FindType((open < 0 ? spec : spec.Substring(0, open)).Trim()));
			foreach (FieldInfo f in SerializedFields(c.GetType()))
				if (f.GetValue(c) == null && (f.FieldType.IsArray || IsList(f.FieldType)))
					f.SetValue(c, ViewValue(f.FieldType, "", go, bundle));
			if (c is UI.Text text && text.font == null) text.font = s_DefaultFont;
			if (c is TextMesh mesh && mesh.font == null) mesh.font = s_DefaultFont;
			if (open < 0) return;
			foreach (string pair in spec.Substring(open + 1, spec.Length - open - 2).Split(';'))
			{
				int eq = pair.IndexOf('=');
				if (eq < 0) continue;
				string member = pair.Substring(0, eq).Trim(), value = pair.Substring(eq + 1).Trim();
				PropertyInfo p = c.GetType().GetProperty(member);
				FieldInfo f = p == null ? SerializedFields(c.GetType()).First(x => x.Name == member) : null;
				values.Add(() =>
				{
					if (p != null) p.SetValue(c, ViewValue(p.PropertyType, value, go, bundle));
					else f.SetValue(c, ViewValue(f.FieldType, value, go, bundle));
				});
			}
		}

		static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

		// The public and [SerializeField] instance fields of a component type and its bases.
		static IEnumerable<FieldInfo> SerializedFields(Type t)
		{
			for (; t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null))
						yield return f;
		}

		static object ViewValue(Type t, string text, GameObject go, AssetBundle bundle)
		{
			if (t.IsArray || IsList(t))
			{
				Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				string[] parts = text.Length == 0 ? new string[0] : text.Split('|');
				IList list = t.IsArray ? Array.CreateInstance(element, parts.Length) : (IList)Activator.CreateInstance(t);
				for (int i = 0; i < parts.Length; i++)
				{
					object v = ViewValue(element, parts[i].Trim(), go, bundle);
					if (t.IsArray) list[i] = v;
					else list.Add(v);
				}
				return list;
			}
			if (typeof(Object).IsAssignableFrom(t)) return ViewObject(t, text, go, bundle);
			if (t.IsEnum) return Enum.Parse(t, text);
			if (t.IsPrimitive || t == typeof(string)) return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
			object o = Activator.CreateInstance(t);
			FieldInfo[] fields = t.GetFields(BindingFlags.Instance | BindingFlags.Public);
			string[] words = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < words.Length; i++)
				fields[i].SetValue(o, ViewValue(fields[i].FieldType, words[i], go, bundle));
			return o;
		}

		static Object ViewObject(Type t, string name, GameObject go, AssetBundle bundle)
		{
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				Transform root = go.transform.root;
				Transform found = root.Find(name) ?? root.GetComponentsInChildren<Transform>(true).FirstOrDefault(x => x.name == name);
				Object o = found == null ? null : t == typeof(GameObject) ? found.gameObject : found.GetComponent(t);
				if (o != null) return o;
			}
			Object asset = (bundle != null ? bundle.LoadAsset(name, t) : null) ?? Load(name, t);
			if (asset != null || typeof(Component).IsAssignableFrom(t)) return asset;
			Object blank = t == typeof(GameObject) ? new GameObject(name)
				: t == typeof(Material) ? new Material((Shader)null)
				: typeof(Texture).IsAssignableFrom(t) || t == typeof(Sprite) ? FromBytes(name, ".png", new byte[0], t)
				: (Object)Activator.CreateInstance(t, true);
			blank.name = name;
			return blank;
		}

		static void BindViewReferences(GameObject root)
		{
			Transform[] all = root.GetComponentsInChildren<Transform>(true);
			foreach (Component c in root.GetComponentsInChildren<Component>(true))
				foreach (FieldInfo f in SerializedFields(c.GetType()))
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
