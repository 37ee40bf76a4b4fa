// The Unity stand-in's own (not a Unity API). In Unity a view's components hold serialized references to
// objects inside the view; the stand-in's text views (.prefab) cannot. A ViewReferences component on a view's
// root stands for them: when the view comes into the scene (Awake), each public field of a Component type
// left null on a component in the view gets that component from the view's object named as the field.
using System.Reflection;

namespace UnityEngine
{
	public class ViewReferences : MonoBehaviour
	{
		void Awake()
		{
			foreach (Component c in GetComponentsInChildren<Component>(true))
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (!typeof(Component).IsAssignableFrom(f.FieldType) || f.GetValue(c) as Object) continue;
					foreach (Transform t in GetComponentsInChildren<Transform>(true))
						if (t.name == f.Name && t.GetComponent(f.FieldType) != null)
						{
							f.SetValue(c, t.GetComponent(f.FieldType));
							break;
						}
				}
		}
	}
}
