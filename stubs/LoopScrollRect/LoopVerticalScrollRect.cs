// Stands in for UnityEngine.UI.LoopVerticalScrollRect (qiankanglai/LoopScrollRect): the LoopScrollRect whose
// cells go from top to bottom.
namespace UnityEngine.UI
{
	public class LoopVerticalScrollRect : LoopScrollRect
	{
		public LoopVerticalScrollRect()
		{
			horizontal = false;
			vertical = true;
		}

		protected override int axis => 1;
	}
}
