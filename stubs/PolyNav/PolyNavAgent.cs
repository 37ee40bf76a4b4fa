// Stands in for PolyNavAgent of the PolyNav asset (namespace Lynx, which LightController and
// LightControllerUI import), with the game's addition setTestAngle: the model tilt the light panel
// tries out, kept for the agents.
using UnityEngine;

namespace Lynx
{
	public class PolyNavAgent : MonoBehaviour
	{
		public static float testAngle;

		public static void setTestAngle(float angle)
		{
			testAngle = angle;
		}
	}
}
