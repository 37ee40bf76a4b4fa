// Stands in for Unity's Animator and the clips of its controller (name and length), which LuaHelper.hasAnimation
// and getAnimationTime read. Nothing is animated. Plain Unity stand-in.
namespace UnityEngine
{
	public partial class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public partial class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}

	public partial class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}
}
