// Stands in for Unity's VideoPlayer: playing lasts length seconds of game time, then loopPointReached is raised
// (LuaHelper.SetOnMovieOver). A MonoBehaviour here, so the frame loop updates it. No picture or sound. Plain Unity stand-in.
namespace UnityEngine.Video
{
	public partial class VideoPlayer : MonoBehaviour
	{
		public delegate void EventHandler(VideoPlayer source);
		public event EventHandler loopPointReached;
		public double length { get; set; }
		public double time { get; set; }
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; time = 0; }

		public void Update()
		{
			if (!isPlaying) return;
			time += Time.deltaTime;
			if (time < length) return;
			isPlaying = false;
			loopPointReached?.Invoke(this);
		}
	}
}
