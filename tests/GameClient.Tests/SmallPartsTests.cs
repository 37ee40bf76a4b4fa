/*
 * Checks several unrelated client components one at a time, each against a fresh scene from
 * Frames.NewScene or EngineLoop.Reset, or with no scene at all. Nothing is shared between the
 * tests: each builds its own objects, drives frames itself and reads the result straight from
 * components, materials, files or the returned values.
 */
using System.IO;
using System.Linq;
using System.Net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SmallPartsTests
{
	[Fact]
	public void GetIPReturnsAnIPv4AddressOfThisMachine()
	{
		string ip = IPManager.GetIP(ADDRESSFAM.IPv4);
		Assert.True(IPAddress.TryParse(ip, out IPAddress parsed));
		Assert.Equal(System.Net.Sockets.AddressFamily.InterNetwork, parsed.AddressFamily);
	}

	[Fact]
	public void QueueKeepsOrderAcrossWrapAroundAndGivesDefaultWhenEmpty()
	{
		// The order here (fill with 1,2,3, take two, add 4 and 5) makes the later writes wrap past
		// the end of the 3 given to the constructor, so reading 3,4,5 shows order is kept across
		// the wrap.
		var q = new LockFreeQueue<int>(3);
		q.Enqueue(1); q.Enqueue(2); q.Enqueue(3);
		Assert.Equal(1, q.Dequeue());
		Assert.Equal(2, q.Dequeue());
		q.Enqueue(4); q.Enqueue(5);
		Assert.Equal(new[] { 3, 4, 5 }, new[] { q.Dequeue(), q.Dequeue(), q.Dequeue() });
		Assert.True(q.IsEmpty());
		// Dequeue on an empty queue gives default(int), 0, rather than throwing.
		Assert.Equal(0, q.Dequeue());
	}

	class SlowSingleton : Singleton<SlowSingleton>
	{
		/// <summary>
		/// The sleep keeps the first construction running long enough that both threads are inside
		/// their first Instance access together.
		/// </summary>
		public SlowSingleton() { System.Threading.Thread.Sleep(100); }
	}

	[Fact]
	public void SingletonGivesThreadsThatAskFirstTogetherOneInstance()
	{
		var got = new SlowSingleton[2];
		var threads = new[] { 0, 1 }.Select(i => new System.Threading.Thread(() => got[i] = SlowSingleton.Instance)).ToArray();
		foreach (var t in threads) t.Start();
		foreach (var t in threads) t.Join();
		Assert.Same(got[0], got[1]);
		Assert.Same(got[0], SlowSingleton.Instance);
	}

	[Fact]
	public void OrbFillMovesTowardFillEachFrameAndRestoresTheStartValue()
	{
		Frames.NewScene();
		GameObject go = Frames.View("Orb", ": MeshRenderer(sharedMaterial=orb), OrbFill(Fill=0.5)");
		Material material = go.GetComponent<MeshRenderer>().sharedMaterial;
		// After one frame the fill has moved off 0 but is still short of the 0.5 target; the
		// second frame must move it further.
		Frames.Run(1);
		float first = material.GetFloat(OrbVariable.FILL);
		Frames.Run(1);
		Assert.InRange(first, 0.01f, 0.49f);
		Assert.True(material.GetFloat(OrbVariable.FILL) > first);
		// Destroying the object puts the shared material's fill back to its start value, 0.
		Object.DestroyImmediate(go);
		Assert.Equal(0f, material.GetFloat(OrbVariable.FILL));
	}

	[Fact]
	public void TextIsRebuiltWithNoBreakSpaces()
	{
		Frames.NewScene();
		var go = new GameObject("label");
		go.AddComponent<BreakTextSpace>();
		Text text = go.GetComponent<Text>();
		// Each ordinary space is replaced one for one, so the double space becomes two no-break
		// spaces.
		text.text = "a b  c";
		Assert.Equal("a\u00A0b\u00A0\u00A0c", text.text);
	}

	[Fact]
	public void ClickWritesTheScreenshot()
	{
		Frames.NewScene();
		new GameObject("shot").AddComponent<C_SaveScreenImage>();
		Frames.Run(1);
		Input.SimulateMouseDown(0, Vector3.zero);
		Frames.Run(2);
		string[] shots = Directory.GetFiles(Path.Combine(Application.persistentDataPath, "image"));
		Assert.Single(shots);
		Assert.Equal(0x89, File.ReadAllBytes(shots[0])[0]);
	}

	[Fact]
	public void DestoryAfterRemovesItsObjectAfterFiveSeconds()
	{
		Frames.NewScene();
		var go = new GameObject("effect");
		go.AddComponent<DestoryAfter>();
		// Still alive after 145 frames and gone within the next 10, so the five seconds end
		// between frame 145 and 155.
		Frames.Run(145);
		Assert.True(go);
		Frames.Run(10);
		Assert.False(go);
	}

	[Fact]
	public void DownloadProgressReachesTheView()
	{
		EngineLoop.Reset();
		Application.dataPath = Frames.RepoData;
		new GameObject("UIRoot", typeof(RectTransform));
		DownloadMgr.Instance.Show();
		// 2500000 of 10000000 is shown as 2.50M/10.00M, and the 0.25 fraction drives both the
		// bar's fill and the 25.00% text.
		DownloadMgr.Instance.SetDownloadApkProgress(2500000f, 10000000f, 0.25f);
		Transform view = GameObject.Find("UIRoot").transform.GetChild(0);
		Assert.Equal(0.25f, view.Find("LoadingBar/Fill").GetComponent<Image>().fillAmount);
		Assert.Equal("正在下载  2.50M/10.00M  25.00%", view.Find("LoadingBar/ProgressText").GetComponent<Text>().text);
	}
}
