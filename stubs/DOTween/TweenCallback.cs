// Stands in for DOTween's DG.Tweening.TweenCallback, the callback type LuaHelperWrap names.
namespace DG.Tweening
{
	public delegate void TweenCallback();
}
