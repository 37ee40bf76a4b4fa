// Stands in for DOTween's DG.Tweening.Tweener, the tween type LuaHelperWrap names. Its members come
// with LuaHelper.
namespace DG.Tweening
{
	public class Tweener
	{
	}
}
