/*
 * Exercises the client's resource loading, pools and map display end to end, each test against its
 * own LocalServer. Client writes a config that points every server URL at that server, lets the
 * test place files in StreamingAssets before the game wakes, and returns that folder. Lua answers
 * go through the Got callback, which appends each call's arguments to the Lua table got; Count and
 * Answer read that table back, so answers are numbered from 1 in order of arrival. Bundle and Pack
 * build the archive and packed byte forms that the loaders read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using LuaInterface;
using PathologicalGames;
using SharpCompress.Compressors.LZMA;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Files, assets, sprites, optional downloads, shop images, pools and the map.</summary>
public class ResourcesAndMapTests : IDisposable
{
	/// <summary>
	/// xUnit calls this after each test. The statics that tests change are reset here, so a test
	/// that leaves Android, non-local mode or a role transform behind cannot affect the next test.
	/// </summary>
	public void Dispose()
	{
		GameConfig.LocalMode = true;
		Application.platform = RuntimePlatform.WindowsPlayer;
		GameMain.roleTrans = null;
	}

	/// <summary>
	/// LuaEvent and Got both store their whole argument list as one entry of got, and
	/// LuaLateOverUpdate only counts its calls, which Late returns.
	/// </summary>
	const string MainLua = @"
function LuaEntry() end
got, late = {}, 0
function LuaEvent(...) got[#got + 1] = {...} end
function Got(...) got[#got + 1] = {...} end
function Count() return #got end
function Answer(i) return unpack(got[i]) end
function LuaLateOverUpdate() late = late + 1 end
function Late() return late end";

	/// <summary>The client started up to LuaEntry (Main.lua above), its servers at the test's listener;
	/// prepare(data) runs before GameMain wakes.</summary>
	static string Client(LocalServer server, Action<string> prepare = null)
	{
		// Every URL starts with server.Url, so each request shows up in server.Requests: map tiles
		// under map/, optional files under opt1/ first and opt2/ second.
		string data = StartTests.NewClient("isMidaLin=1\ncatrack=" + server.Url + "clientlog\nccServer=" + server.Url
			+ "\nresURL=" + server.Url + "map/\nLocalMode=1\noptUrl_1=" + server.Url + "opt1/\noptUrl_2=" + server.Url + "opt2/\n", MainLua);
		// prepare runs before the scene exists, so any bundles or lists it writes are already in
		// place when the game starts reading them.
		prepare?.Invoke(data + "/StreamingAssets/");
		StartTests.NewScene();
		// Fails the test if UI_GameStart does not appear within the frames Frames.Until allows.
		Assert.True(Frames.Until(() => UnityEngine.Object.FindObjectOfType<UI_GameStart>() != null));
		GameMain.DoStart();
		Frames.Run(2);
		// Drops whatever startup cached, so cache sizes and request counts in the tests reflect
		// only their own loads.
		ResourceManager.ClearCache();
		return data + "/StreamingAssets/";
	}

	/// <summary>
	/// Lua hands numbers back as double, which is why Count casts through double before int.
	/// </summary>
	static object[] Lua(string f, params object[] args) => LuaScriptMgr.lua.GetFunction(f).Call(args);
	static int Count() => (int)(double)Lua("Count")[0];
	static object[] Answer(int i) => Lua("Answer", i);
	static LuaFunction Got => LuaScriptMgr.lua.GetFunction("Got");
	/// <summary>
	/// The reply sees only the request path; the body argument is ignored.
	/// </summary>
	static LocalServer Server(Func<string, byte[]> reply = null) => new LocalServer((p, b) => reply?.Invoke(p));
	/// <summary>
	/// Requiring a space after the path keeps "/map/t7/t7_2" from also counting the requests for
	/// "/map/t7/t7_21".
	/// </summary>
	static int Asked(LocalServer server, string path) => server.Requests.Count(r => r.StartsWith(path + " "));

	static byte[] B(string s) => Encoding.UTF8.GetBytes(s);
	static string S(byte[] b) => Encoding.UTF8.GetString(b);
	/// <summary>
	/// The width and height end up as sprite rect sizes, which the asserts then check.
	/// </summary>
	static byte[] Png(int w, int h) => new Texture2D(w, h).EncodeToPNG();

	static void Put(string path, byte[] data)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, data);
	}

	/// <summary>A bundle in the stand-in's format; pad makes it larger than the 1 KB the map downloads require.</summary>
	static byte[] Bundle(string name, bool pad, params (string entry, byte[] data)[] entries)
	{
		var ms = new MemoryStream();
		// leaveOpen is true so the stream can still be read once the archive is disposed. The
		// archive writes its directory on dispose, so ToArray has to come after this block.
		using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
		{
			zip.Comment = name;
			// The padding entry is 1500 bytes and is stored uncompressed, so a padded bundle is
			// always larger than 1 KB.
			if (pad) entries = entries.Append(("pad.bin", Enumerable.Range(0, 1500).Select(i => (byte)(i * 7919 >> 3)).ToArray())).ToArray();
			foreach (var (entry, data) in entries)
				using (Stream s = zip.CreateEntry(entry, CompressionLevel.NoCompression).Open()) s.Write(data);
		}
		return ms.ToArray();
	}

	/// <summary>The game's packed form: "PIPLZ", the LZMA properties, the length, the LZMA stream.</summary>
	static byte[] Pack(byte[] data)
	{
		var body = new MemoryStream();
		byte[] props;
		// Disposing the encoder flushes it, so body holds the whole stream only after this line.
		// props is read before any data is written.
		using (var lzma = new LzmaStream(new LzmaEncoderProperties(), false, body)) { props = lzma.Properties; lzma.Write(data); }
		// The length takes 8 bytes from BitConverter in machine byte order. For "return 'packed'"
		// that gives "PIPLZ", the properties, the value 15, then the compressed bytes.
		return B("PIPLZ").Concat(props).Concat(BitConverter.GetBytes((long)data.Length)).Concat(body.ToArray()).ToArray();
	}

	[Fact]
	public void CacheFilesComeBeforeAppFilesAndPackedLuaScriptsAreUnpacked()
	{
		using (var server = Server())
		{
			string app = Client(server);
			Put(app + "cfg/a.txt", B("app"));
			// The backslash path and, below, the leading slash resolve to the same file as
			// "cfg/a.txt".
			Assert.Equal("app", S(ResourceManager.FindResource("cfg\\a.txt")));
			ResourceManager.SaveFileToCachePath("cfg/a.txt", B("cache"));
			Assert.Equal("cache", File.ReadAllText(GameConfig.cachePath + "/cfg/a.txt"));
			Assert.Equal("cache", S(ResourceManager.FindResource("/cfg/a.txt")));
			ResourceManager.RemoveFileFromCachePath("cfg/a.txt");
			// Removing the cached copy makes the app copy visible again.
			Assert.Equal("app", S(ResourceManager.FindResource("cfg/a.txt")));
			Assert.Null(ResourceManager.FindResource("cfg/none.txt"));

			Put(app + "Lua/packed.lua", Pack(B("return 'packed'")));
			Assert.Equal("return 'packed'", S(ResourceManager.LoadLuaFileContent("packed.lua")));
			// Outside local mode, Lua is read from LuaScripts in the cache. packed.lua exists only
			// in the app folder, so loading it throws an error that names the file.
			GameConfig.LocalMode = false;
			ResourceManager.SaveFileToCachePath("LuaScripts/up.lua", B("return 'update'"));
			Assert.Equal("return 'update'", S(ResourceManager.LoadLuaFileContent("up.lua")));
			Assert.Contains("packed.lua", Assert.Throws<Exception>(() => ResourceManager.LoadLuaFileContent("packed.lua")).Message);

			// On Android the app files are entries of the APK; a missing one gives null as on the other platforms.
			string apk = app + "game.apk";
			using (var zip = ZipFile.Open(apk, ZipArchiveMode.Create))
				using (Stream s = zip.CreateEntry("assets/cfg/b.txt").Open()) s.Write(B("apk"));
			// The private static _dataPath is set by reflection so that GameConfig points at the
			// APK. The Android reads look under its "assets/" prefix.
			typeof(GameConfig).GetField("_dataPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, apk);
			Application.platform = RuntimePlatform.Android;
			Assert.Equal("apk", S(ResourceManager.ReadFileFromApp("cfg/b.txt")));
			Assert.Null(ResourceManager.ReadFileFromApp("cfg/none.txt"));
		}
	}

	[Fact]
	public void AssetsLoadThroughTheBundlesAndStayCachedByLowerCasePath()
	{
		using (var server = Server())
		{
			string app = Client(server, a =>
			{
				Put(a + "prefab/hero.unz", Bundle("hero", false, ("Hero.prefab", B("Body: BoxCollider"))));
				Put(a + "ui/panel.unz", Bundle("panel", false, ("Panel.prefab", B("Ok: Button"))));
				Put(a + "fx/glow.unz", Bundle("glow", false, ("Glow.mat", B("Game/Glow"))));
				// The prefab text lists the shader names that FindCustomShader can return.
				Put(a + "customshaderlist.unz", Bundle("shaders", false, ("CustomShaderList.prefab", B(": ShaderList(shaders=Game/Glow|Game/Outline)"))));
			});
			var hero = (GameObject)ResourceManager.Load("Prefab/Hero");
			Assert.NotNull(hero.transform.Find("Body").GetComponent<BoxCollider>());
			// Lookups ignore case: "PREFAB/hero" gives the cached object and adds no second entry.
			Assert.Same(hero, ResourceManager.LoadGO("PREFAB/hero"));
			Assert.Equal(1, ResourceManager.GetPrefabCacheSize());
			Assert.Null(ResourceManager.LoadGO("prefab/none"));

			var parent = new GameObject("parent");
			parent.transform.position = new Vector3(5, 6, 7);
			// getPrefab returns a new instance. A bare "Hero" still finds the prefab/hero bundle.
			Assert.Equal("Hero(Clone)", ResourceManager.getPrefab("Hero").name);
			GameObject child = ResourceManager.getPrefab("prefab/hero", parent);
			Assert.Same(parent.transform, child.transform.parent);
			// The child takes its parent's world position.
			Assert.Equal(new Vector3(5, 6, 7), child.transform.position);
			Assert.Equal("Game/Glow", ResourceManager.loadMaterial("fx/glow").shader.name);

			// The shader list view names its shaders.
			Assert.Equal("Game/Outline", ResourceManager.FindCustomShader("Game/Outline").name);
			Assert.Null(ResourceManager.FindCustomShader("Game/None"));

			// LoadAsync answers in a later frame; once cached it answers at once.
			ResourceManager.LoadAsync("UI/Panel", Got, true, true);
			// An unknown path still answers, with no values, as shown by Answer(2).
			ResourceManager.LoadAsync("ui/none", Got, true);
			Assert.Equal(0, Count());
			Assert.True(Frames.Until(() => Count() == 2));
			var panel = (GameObject)Answer(1)[0];
			Assert.Equal("Panel", panel.name);
			Assert.Empty(Answer(2));
			// The panel is already cached, so the callback runs during this call and Count is 3
			// right away.
			ResourceManager.LoadAsync("ui/PANEL", Got, true);
			Assert.Equal(3, Count());
			Assert.Same(panel, Answer(3)[0]);

			Assert.Equal(2, ResourceManager.GetPrefabCacheSize());
			// Each removal returns how many entries it dropped. RemovePrefabCache2(true) clears
			// the rest and destroys the panel, which Unity's == then reports as null.
			Assert.Equal(1, ResourceManager.RemovePrefabCache("prefab/hero"));
			Assert.Equal(1, ResourceManager.RemovePrefabCache2(true));
			Assert.True(panel == null);
			Assert.Equal(0, ResourceManager.GetPrefabCacheSize());
			Assert.Equal(0, ResourceManager.RemovePrefabCache2(true));
			ResourceManager.Load("prefab/hero");
			// ClearCache also empties the prefab cache.
			ResourceManager.ClearCache();
			Assert.Equal(0, ResourceManager.GetPrefabCacheSize());
		}
	}

	[Fact]
	public void SpritesComeFromTheirAtlasOrThePatchAtlasAndInitTextureSwapsThem()
	{
		using (var server = Server())
		{
			Client(server, a =>
			{
				Put(a + "atlas/icons.unz", Bundle("icons", false, ("icons.spriteatlas", B("sword\nbow")), ("sword.png", Png(8, 8)), ("bow.png", Png(4, 8))));
				Put(a + "patchatlas.unz", Bundle("patch", false, ("patchatlas.spriteatlas", B("shield")), ("shield.png", Png(2, 2))));
				Put(a + "gongyong.unz", Bundle("gongyong", false, ("gongyong.spriteatlas", B("coin")), ("coin.png", Png(3, 3))));
			});
			Sprite sword = ResourceManager.getSprite("Atlas/Icons", "sword");
			Assert.Equal(8f, sword.rect.width);
			Assert.Same(sword, ResourceManager.getSprite("atlas/icons", "sword"));
			// shield is not in the icons atlas, so it comes from patchatlas. The second call shows
			// the fallback works again once the first lookup is done.
			Assert.Equal(2f, ResourceManager.getSprite("Atlas/Icons", "shield").rect.width);
			Assert.Equal(2f, ResourceManager.getSprite("Atlas/Icons", "shield").rect.width);
			Assert.Null(ResourceManager.getSprite("atlas/icons", "none"));
			Assert.Null(ResourceManager.getSprite("atlas/none", "sword"));
			// getResSprite takes its sprite from the gongyong atlas.
			Assert.Equal(3f, ResourceManager.getResSprite("coin").rect.width);

			// The view names each part's sprite; initTexture swaps it for its atlas's.
			GameObject view = Frames.View("Shop", "bow: Image(sprite=bow(Clone)), AtlasName(atlasName=Atlas/Icons)\n"
				+ "mark: SpriteRenderer(sprite=sword), AtlasName(atlasName=atlas/icons)\nother: Image(sprite=unknown), AtlasName(atlasName=atlas/icons)");
			GameObject bow = view.transform.Find("bow").gameObject, mark = view.transform.Find("mark").gameObject;
			GameObject other = view.transform.Find("other").gameObject;
			bow.SetActive(false);
			Sprite unknown = other.GetComponent<Image>().sprite;
			ResourceManager.initTexture(view);
			Assert.Same(ResourceManager.getSprite("atlas/icons", "bow"), bow.GetComponent<Image>().sprite);
			Assert.Same(sword, mark.GetComponent<SpriteRenderer>().sprite);
			Assert.Same(unknown, other.GetComponent<Image>().sprite);
		}
	}

	[Fact]
	public void OptionalFilesDownloadWithTheirMd5AndReportToLua()
	{
		byte[] m1 = B("map one"), listed = B("listed");
		// m1 is served packed and saved unpacked. x is served raw but is not in the list, so it is
		// never saved.
		using (var server = Server(p => p.EndsWith("/m1.unz") ? Pack(m1) : p.EndsWith("/x.unz") ? listed : null))
		{
			// Each line is path=md5. The md5 of m2 matches no file that is ever written.
			Client(server, a => File.WriteAllText(a + "optionals.txt", "maps/m1.unz=" + SimpleMD5.md5(m1) + "\nmaps/m2.unz=abc\n"));
			GameConfig.LocalMode = false;
			// With no download model, the URL's platform part is Windows, as the asserted path
			// shows.
			AssetBundleUpdator.downloadModel = null;
			// 0 means listed but not present, 2 means not listed, 1 means present. After the
			// download, "maps/M1" gives 1, so the check ignores case. A stale .md5 gives 0 outside
			// local mode and 1 inside it.
			Assert.Equal(0, ResourceManager.checkOptionalFile("maps/m1"));
			Assert.Equal(2, ResourceManager.checkOptionalFile("maps/x"));

			ResourceManager.doRequestRes("r1", "/maps/m1.unz", 0);
			Assert.True(Frames.Until(() => Count() == 1));
			// -110 reports success, followed by the request id.
			Assert.Equal(new object[] { -110.0, "r1" }, Answer(1));
			Assert.Equal(1, Asked(server, "/opt1/Windows/maps/m1.unz"));
			Assert.Equal("map one", File.ReadAllText(AssetFileManager.downloadPath + "maps/m1.unz"));
			// The .md5 file beside the download holds the md5 from the list.
			Assert.Equal(SimpleMD5.md5(m1), File.ReadAllText(AssetFileManager.downloadPath + "maps/m1.unz.md5"));
			Assert.Equal(1, ResourceManager.checkOptionalFile("maps/M1"));
			File.WriteAllText(AssetFileManager.downloadPath + "maps/m2.unz.md5", "old");
			Assert.Equal(0, ResourceManager.checkOptionalFile("maps/m2"));
			GameConfig.LocalMode = true;
			Assert.Equal(1, ResourceManager.checkOptionalFile("maps/m2"));

			ResourceManager.doRequestRes("r2", "/maps/m2.unz", 0);
			ResourceManager.doRequestRes("r3", "/maps/x.unz", 0);
			Assert.True(Frames.Until(() => Count() == 3));
			// The two failures come back in either order. Sorting on the last character ('3'
			// before '2') makes the comparison fixed.
			Assert.Equal(new[] { "-111 is not a optional file r3", "-111 optional file download failed r2" },
				new[] { Answer(2), Answer(3) }.Select(e => string.Join(" ", e)).OrderByDescending(e => e[^1]));
			// opt1 returned nothing for m2, so opt2 was tried exactly once.
			Assert.Equal(1, Asked(server, "/opt2/Windows/maps/m2.unz"));
			Assert.False(File.Exists(AssetFileManager.downloadPath + "maps/x.unz"));
		}
	}

	[Fact]
	public void AnOptionalFileThatCannotBeSavedIsFetchedAgainFromTheSecondServerAndReportedOnce()
	{
		string blocker = null;
		// A directory sitting at the file's path makes the first save fail. The opt2 reply deletes
		// it, so the second save succeeds.
		using (var server = Server(p =>
		{
			if (p.StartsWith("/opt2/")) Directory.Delete(blocker);
			return B("data of m3");
		}))
		{
			Client(server, a => File.WriteAllText(a + "optionals.txt", "maps/m3.unz=m3md5\n"));
			// The download model becomes the platform part of both URLs.
			AssetBundleUpdator.downloadModel = "Android";
			blocker = AssetFileManager.downloadPath + "maps/m3.unz";
			Directory.CreateDirectory(blocker);
			ResourceManager.doRequestRes("r4", "/maps/m3.unz", 0);
			Assert.True(Frames.Until(() => Count() > 0));
			// The extra frames show that the failed first save adds no second report.
			Frames.Run(10);
			Assert.Equal(new[] { 1, 1 }, new[] { Asked(server, "/opt1/Android/maps/m3.unz"), Asked(server, "/opt2/Android/maps/m3.unz") });
			Assert.Equal(1, Count());
			Assert.Equal(new object[] { -110.0, "r4" }, Answer(1));
			Assert.Equal("data of m3", File.ReadAllText(blocker));
			Assert.Equal("m3md5", File.ReadAllText(blocker + ".md5"));
		}
	}

	[Fact]
	public void ShopImagesAnswerFromTheLocalCopyThenFromTheDownloadWhenItDiffers()
	{
		byte[] image = Png(8, 4);
		using (var server = Server(p => p == "/img1/sword.png" ? image : null))
		{
			Client(server);
			string url1 = server.Url + "img1/", url2 = server.Url + "img2/";
			string saved = AssetFileManager.downloadPath + "shop/sword.png";
			// Without a local copy, the download answers "updateok" and then "ok", the second
			// answer carrying the sprite in its third value.
			ResourceManager.RequestImage("t1", "sword", "png", "shop/", url1 + "sword.png", url2 + "sword.png", Got);
			Assert.True(Frames.Until(() => Count() == 2));
			Assert.Equal(new object[] { "updateok", "t1" }, Answer(1).Take(2));
			Assert.Equal(new object[] { "ok", "t1" }, Answer(2).Take(2));
			Assert.Equal(8f, ((Sprite)Answer(2)[2]).rect.width);
			Assert.Equal(image, File.ReadAllBytes(saved));

			// The same image: the local copy answers at once and the download adds nothing.
			ResourceManager.RequestImage("t1", "sword", "png", "shop/", url1 + "sword.png", url2 + "sword.png", Got);
			Assert.Equal(3, Count());
			Assert.Equal("ok", Answer(3)[0]);
			Assert.True(Frames.Until(() => Asked(server, "/img1/sword.png") == 2));
			Frames.Run(5);
			Assert.Equal(3, Count());

			image = Png(16, 4);
			// When the server's image changes, the old 8-wide local sprite answers first and the
			// new 16-wide one follows, replacing the saved file.
			ResourceManager.RequestImage("t1", "sword", "png", "shop/", url1 + "sword.png", url2 + "sword.png", Got);
			Assert.True(Frames.Until(() => Count() == 5));
			Assert.Equal(new object[] { "ok", 8f, "updateok", 16f },
				new[] { Answer(4)[0], ((Sprite)Answer(4)[2]).rect.width, Answer(5)[0], ((Sprite)Answer(5)[2]).rect.width });
			Assert.Equal(image, File.ReadAllBytes(saved));

			ResourceManager.RequestImage("t2", "bow", "png", "shop/", url1 + "bow.png", url2 + "bow.png", Got);
			Assert.True(Frames.Until(() => Count() == 6));
			// bow fails at url1, is tried once at url2, and answers "error".
			Assert.Equal(new object[] { "error", "t2" }, Answer(6));
			Assert.Equal(1, Asked(server, "/img2/bow.png"));
			ResourceManager.DestroyAllRequestImage();
		}
	}

	[Fact]
	public void ObjectFactoryPoolsSpawnReuseHideAndDestroy()
	{
		using (var server = Server())
		{
			Client(server, a =>
			{
				// The effects the code names are the shipped placeholders.
				foreach (string name in new[] { "3dmodelagent", "jufengpo_shifa", "uianxia", "diandimian" })
					File.Copy(Frames.RepoData + "/StreamingAssets/" + name + ".unz", a + name + ".unz");
				Put(a + "monster01.unz", Bundle("Monster01", false, ("Monster01.prefab", B("Body"))));
			});
			ObjectFactory f = ObjectFactory.Instance;
			// Awake preloads each of its two effects within the pool's cap.
			Assert.Equal(10, f.pool.group.childCount);
			Assert.True(f.pool.prefabs.ContainsKey("3dmodelagent") && f.pool.prefabs.ContainsKey("jufengpo_shifa"));

			Transform monster = f.Spawn("Monster01");
			// Models spawn tilted by modelDefaultAngle around x, compared to 3 decimal places.
			Assert.Equal(GameMain.modelDefaultAngle, monster.eulerAngles.x, 3);
			Assert.Same(f.modlePool.transform, monster.parent);
			f.DespawnModel(monster);
			Assert.False(monster.gameObject.activeSelf);
			f.Spawn("monster01");
			// The lower-case name reaches the same prefab, and the model group ends up with 5
			// children.
			Assert.Equal(5, f.modlePool.group.childCount);

			GameObject click = f.ClickEffectGO;
			// ClickEffectGO returns the same object each time, parented under the skill pool.
			Assert.Same(click, f.ClickEffectGO);
			Assert.Same(f.pool.transform, click.transform.parent);
			Assert.Null(f.Spawn("NoSuchEffect", PoolResType.Effect));

			// SpawnNew creates the "Npc" pool on first use.
			Transform npc = f.SpawnNew("Npc", "Monster01");
			Assert.Same(f.GetPoolByType("Npc").transform, npc.parent);
			f.Despawn("Npc", npc);
			Assert.False(npc.gameObject.activeSelf);

			f.HideAllPool();
			Assert.False(click.activeSelf || monster.gameObject.activeSelf);
			// Hiding deactivates the object but keeps it as the click effect.
			Assert.Same(click, f.ClickEffectGO);
			// The effect name matches the diandimian bundle regardless of case.
			Assert.True(f.Spawn("DianDiMian", PoolResType.Effect).gameObject.activeSelf);
			f.HideAllSkills();
			Assert.False(click.activeSelf);
			Transform model = f.Spawn("Monster01");
			f.HideAllModles();
			Assert.False(model.gameObject.activeSelf);

			SpawnPool oldModels = f.modlePool;
			// Replacing the model pool and destroying "Npc" remove their instances. Unity finishes
			// destroying at the end of a frame, so a frame runs before the null checks.
			f.CreateModlePool(2);
			f.DestroyPool("Npc");
			Frames.Run(1);
			Assert.True(oldModels == null && monster == null && npc == null);
			Assert.Null(f.GetPoolByType("Npc"));
			Assert.Same(f.modlePool.transform, f.Spawn("Monster01").parent);

			// init preloads the effects of prefabNames into the skill pool and leaves them hidden.
			GameMain.instance.StartCoroutine(f.init());
			Frames.Run(3);
			Assert.True(f.pool.prefabs.ContainsKey("uianxia"));
			Assert.False(f.modlePool.prefabs.ContainsKey("uianxia"));
			Assert.All(f.pool.group.Cast<Transform>(), t => Assert.False(t.gameObject.activeSelf));
		}
	}

	[Fact]
	public void MapShowsItsPackageTheTileWindowAndTheMinimapAndLimitsTheCameras()
	{
		// At 6.6 units per tile, the map is 52.8 by 39.6; rows give the width.
		const int rows = 8, cols = 6;
		byte[] Tile(string name) => Bundle(name, true, (name + ".png", Png(32, 32)));
		using (var server = Server(p =>
		{
			if (p == "/map/m7/mini_m7") return Bundle("mini", true, ("mini_m7.png", Png(64, 48)));
			if (p == "/map/t7/t7_21") return Bundle("t7_21", true);
			// "/map/t7/t7_" is 11 characters, so Substring(11) is the tile number and Substring(8)
			// is "t7_k". Only tiles 1 to 48 exist. Tile 21 is a bundle without a texture.
			return p.StartsWith("/map/t7/t7_") && int.Parse(p.Substring(11)) <= rows * cols ? Tile(p.Substring(8)) : null;
		}))
		{
			// One half-transparent square, from (20,20) to (30,30).
			string json = "{\"resName\":\"t7\",\"rowCount\":8,\"colCount\":6,\"halfTransparentDatas\":[[{\"x\":20,\"y\":20},{\"x\":30,\"y\":20},{\"x\":30,\"y\":30},{\"x\":20,\"y\":30}]]}";
			string app = Client(server, a =>
			{
				// map_depends sends map_m7 to pack7, which holds the nav data, the JSON and the
				// black list, where tiles 43 and 44 are listed black.
				Put(a + "maps/map_depends.unz", B("map_other=pack0\nmap_m7=pack7"));
				var pack = new PackageFile();
				pack.AddFile("map_m7", Bundle("map_m7.unz", false, ("nav_M7.asset", B("nav")), ("map_M7.json", B(json)), ("black_M7.txt", B("43,44,"))));
				pack.Save(a + "maps/pack7.unz");
				Put(a + "../Resources/Map/t2d_black.png", Png(4, 4));
			});
			string cache = GameConfig.cachePath + "/";
			// Tiles 19 and 20 are already in the cache, so they are never requested.
			foreach (int k in new[] { 19, 20 }) Put(cache + "t7/t7_" + k, Tile("t7_" + k));
			GameConfig.LocalMode = false;
			GameMain.mapRes = "M7";
			GameMain.roleTrans = new GameObject("role").transform;
			// The role stands beyond the map's right and bottom edges, so the window and the
			// cameras are clamped to that corner.
			GameMain.roleTrans.position = new Vector3(100, 0, -50);

			var go = new GameObject("MapCreateMgr");
			// The object stays inactive until its references are set, so the manager finds them
			// once it is activated.
			go.SetActive(false);
			MapCreateMgr mgr = go.AddComponent<MapCreateMgr>();
			mgr.mapParentPos = new GameObject("MapParent").transform;
			mgr.mapPolyParent = new GameObject("MapPolyParent").transform;
			mgr.cameraParent = new GameObject("CameraParent");
			mgr.miniMapCamera = new GameObject("MiniMapCamera", typeof(Camera)).GetComponent<Camera>();
			mgr.miniMapCamera.orthographicSize = 13;
			mgr.miniMapParent = new GameObject("MiniMapParent");
			go.SetActive(true);
			Frames.Run(1);
			mgr.reloadMapDepends();
			mgr.ShowMap();
			Assert.Equal("nav_M7", C_NavMeshAgent.o_navMeshData.name);
			Assert.Equal((6.6f * rows, 6.6f * cols), (mgr.mapWidth, mgr.mapHeight));

			// The window is the 6 x 4 tiles at the map's bottom-right corner: columns 2..7 of rows 2..5.
			var window = Enumerable.Range(2, 4).SelectMany(r => Enumerable.Range(2, 6).Select(c => r * rows + c + 1)).ToList();
			var downloads = window.Except(new[] { 19, 20, 43, 44 }).ToList();
			// Waits until every download except 21 is cached and the minimap has loaded.
			Assert.True(Frames.Until(() => downloads.All(k => k == 21 || File.Exists(cache + "t7/t7_" + k)) && mgr.miniMap != null));
			Frames.Run(2);
			// Tile 21's bundle holds no texture: asked again, not cached, shown as the default.
			Assert.True(Asked(server, "/map/t7/t7_21") >= 2);
			Assert.False(File.Exists(cache + "t7/t7_21"));
			var tiles = server.Requests.Where(r => r.StartsWith("/map/t7/")).Select(r => int.Parse(r.Substring(11).Trim())).Distinct().OrderBy(k => k);
			// The requested tiles are exactly the downloads: nothing outside the window, nothing
			// cached, nothing black.
			Assert.Equal(downloads, tiles);
			Assert.Equal(64, mgr.miniMap.width);
			Assert.True(File.Exists(cache + "m7/mini_m7"));
			var ground = mgr.GetComponentInChildren<Map_multiTexAB3>();
			for (int i = 0; i < 24; i++)
			{
				Texture tex = ground.tiles[i].material.mainTexture;
				// Black and textureless tiles show a texture whose name is empty.
				Assert.Equal(window[i] == 43 || window[i] == 44 || window[i] == 21 ? "" : "t7_" + window[i], tex.name);
			}

			// The cameras follow the role within the map's edges.
			float halfWidth = 6.5f * Screen.width / Screen.height;
			Assert.Equal(new Vector3(6.6f * rows - halfWidth, 0, 6.5f), mgr.cameraParent.transform.position);
			// The minimap's size of 13 gives x = 52.8 - 13 = 39.8.
			Assert.Equal(new Vector3(6.6f * rows - 13, 0, 9), mgr.miniMapParent.transform.position);

			// Half-transparent areas cover what stands behind them (further up the map).
			Assert.True(mgr.checkHalfTrans(new Rect(22, 25, 2, 2)));
			Assert.False(mgr.checkHalfTrans(new Rect(22, 15, 2, 2)));
			Assert.False(mgr.checkHalfTrans(new Rect(40, 40, 2, 2)));
			Assert.True(mgr.checkHalfTrans2(new Vector2(28, 29), 4, 4));
			Assert.False(mgr.checkHalfTrans2(new Vector2(5, 5), 2, 2));

			// With this flag set, the manager calls LuaLateOverUpdate, and Late counts 2 over
			// three frames.
			LuaScriptMgr.lua.DoString("MapCreateMgr.Instance.lateUpdateCallLua = true");
			Frames.Run(3);
			Assert.Equal(2.0, Lua("Late")[0]);

			// Shown again after a reload: the minimap comes from the cache.
			mgr.reloadMapDepends();
			mgr.ShowMap();
			Frames.Run(40);
			// The server was asked for the minimap only once, so the second showing read it from
			// the cache.
			Assert.Equal(1, Asked(server, "/map/m7/mini_m7"));
			Assert.Equal("mini_m7", mgr.miniMap.name);
		}
	}
}
