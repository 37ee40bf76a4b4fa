/*
 * Exercises self-contained parts of the client one test at a time: point and rectangle tests on a
 * concave polygon, the JSON reader with the JsonParseUtil getters over its output, map template
 * parsing, LZMA unpacking of data packed by SharpCompress, and a window of ground tiles placed
 * around a core cell. Pack is the one shared helper and builds the byte layout the unpacker reads.
 * Only the last two tests reset the scene with Frames.NewScene, as only they create game objects.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using SharpCompress.Compressors.LZMA;
using UnityEngine;
using Xunit;

public class BuildingBlocksTests
{
	[Fact]
	public void ConcavePolygonTellsPointsAndRectsInItsNotchFromItsArms()
	{
		// A "U": arms x 0..10 and 20..30, joined by the bar y 0..10; the notch x 10..20, y 10..30 is outside.
		var u = new PolyNav2D.Polygon(new[]
		{
			new Vector2(0, 0), new Vector2(30, 0), new Vector2(30, 30), new Vector2(20, 30),
			new Vector2(20, 10), new Vector2(10, 10), new Vector2(10, 30), new Vector2(0, 30),
		});
		// The bounds span the vertices' extremes, x 0..30 and y 0..30, though the notch leaves
		// part of that box outside the shape.
		Assert.Equal(new Rect(0, 0, 30, 30), u.bounds);
		Assert.True(u.isIn(new Vector2(5, 20)));
		Assert.True(u.isIn(new Vector2(15, 5)));
		// (15, 20) lies in the notch (x 10..20, y 10..30): inside the bounds but outside the
		// polygon.
		Assert.False(u.isIn(new Vector2(15, 20)));
		Assert.False(u.isIn(new Vector2(35, 5)));

		Assert.False(u.intersects(new Rect(12, 15, 4, 4)));   // inside the notch, within the bounds
		Assert.True(u.intersects(new Rect(8, 15, 4, 4)));     // across the left arm's inner edge
		Assert.True(u.intersects(new Rect(-5, -5, 40, 40)));  // the whole polygon inside the rect
		Assert.False(u.intersects(new Rect(40, 40, 2, 2)));
		var inArm = new Rect(2, 15, 2, 2);                    // wholly inside: no edge, found by its centre
		Assert.False(u.intersects(inArm));
		Assert.True(u.isIn(inArm.center));
	}

	[Fact]
	public void JsontextGivesDictionariesListsAndNumbersThatJsonParseUtilReads()
	{
		var root = (Dictionary<string, object>)Jsontext.ReadeData(
			"{\"a\":{\"b\":[1,2.5,\"x\",true,null,{\"big\":3000000000}]},\"errcode\":40001,\"f\":7.9,\"s\":\"12\"}");
		var list = (List<object>)((Dictionary<string, object>)root["a"])["b"];
		// Assert.Equal compares boxed values with their types, so 1 must come back as an int, 2.5
		// as a double and JSON null as null.
		Assert.Equal(new object[] { 1, 2.5, "x", true, null }, list.GetRange(0, 5));
		// 3000000000 is above int.MaxValue (2147483647), so it comes back as a long.
		Assert.Equal(3000000000L, ((Dictionary<string, object>)list[5])["big"]);

		Assert.Equal(40001, JsonParseUtil.TryGetInt(root, "errcode"));
		// 7.9 gives 8, so a double is rounded to the nearest int, not truncated to 7.
		Assert.Equal(8, JsonParseUtil.TryGetInt(root, "f"));
		Assert.Equal(12, JsonParseUtil.TryGetInt(root, "s"));
		Assert.Equal(0, JsonParseUtil.TryGetInt(root, "missing"));
		Assert.Equal(0, JsonParseUtil.TryGetInt(null, "errcode"));
		Assert.Equal("12", JsonParseUtil.TryGetString(root, "s"));
		Assert.Equal("40001", JsonParseUtil.TryGetString(root, "errcode"));
		Assert.Null(JsonParseUtil.TryGetString(root, "missing"));
		// "[1]" reads as a list, so the as-cast passes null, and TryGetString gives null for a
		// null dictionary as well.
		Assert.Null(JsonParseUtil.TryGetString(Jsontext.ReadeData("[1]") as Dictionary<string, object>, "openid"));
	}

	[Fact]
	public void MapTemplateReadsASmallMap()
	{
		string json = "{\"resName\":\"Map1001\",\"rowCount\":12,\"colCount\":9,"
			+ "\"collisionDatas\":[[{\"group\":1,\"x\":1.5,\"y\":2,\"order\":0,\"collisionId\":3},"
			+ "{\"group\":1,\"x\":10,\"y\":2,\"order\":1,\"collisionId\":3},{\"group\":1,\"x\":10,\"y\":8.25,\"order\":2,\"collisionId\":3}]],"
			+ "\"halfTransparentDatas\":[[{\"x\":20,\"y\":20}],[{\"x\":30,\"y\":31,\"order\":5}]]}";
		var node = new MapTemplate();
		node.ParseJson((Dictionary<string, object>)Jsontext.ReadeData(json));
		Assert.Equal("Map1001", node.resName);
		Assert.Equal(12, node.rowCount);
		Assert.Equal(9, node.colCount);
		MapAreaData area = Assert.Single(node.collisionDatas);
		Assert.Equal(3, area.areaData.Count);
		MapSphereData p = area.areaData[2];
		Assert.Equal(new Vector2(10, 8.25f), p.pointPos);
		// The keys group, order and collisionId become pointGroup, orderIndex and collisionType;
		// the third point carries 1, 2 and 3.
		Assert.Equal((1, 2, 3), (p.pointGroup, p.orderIndex, p.collisionType));
		Assert.Equal(2, node.halfTransparentDatas.Count);
		Assert.Equal(new Vector2(30, 31), node.halfTransparentDatas[1].areaData[0].pointPos);
		Assert.Equal(5, node.halfTransparentDatas[1].areaData[0].orderIndex);

		var empty = new MapTemplate();
		empty.ParseJson((Dictionary<string, object>)Jsontext.ReadeData("{\"rowCount\":3}"));
		Assert.Null(empty.resName);
		Assert.Null(empty.collisionDatas);
		Assert.Equal(0, empty.colCount);
	}

	/// <summary>
	/// Lays out an optional ASCII "PIPLZ" marker, the encoder's property bytes, the unpacked length
	/// as the eight bytes of a long in the machine's byte order, then the compressed body.
	/// </summary>
	static byte[] Pack(byte[] data, bool marker)
	{
		var body = new MemoryStream();
		byte[] props;
		// Disposing the encoding stream ends the compressed data, so body is read only after this
		// block.
		using (var lzma = new LzmaStream(new LzmaEncoderProperties(), false, body))
		{
			props = lzma.Properties;
			lzma.Write(data, 0, data.Length);
		}
		var packed = new MemoryStream();
		if (marker)
		{
			packed.Write(Encoding.ASCII.GetBytes("PIPLZ"));
		}
		packed.Write(props);
		packed.Write(System.BitConverter.GetBytes((long)data.Length));
		packed.Write(body.ToArray());
		return packed.ToArray();
	}

	class Runner : MonoBehaviour { }

	[Fact]
	public void LzmaUnpacksWhatSharpCompressPackedAlsoOffTheMainThreadAndReadsApkEntries()
	{
		var sb = new StringBuilder();
		for (int i = 0; i < 2000; i++)
		{
			sb.Append("function f").Append(i).Append("() return ").Append(i * 7).Append(" end\n");
		}
		byte[] script = Encoding.UTF8.GetBytes(sb.ToString());
		byte[] packed = Pack(script, true);
		// 2000 near-identical lines compress well; the packed form must be under a third of the
		// source size.
		Assert.True(packed.Length < script.Length / 3);
		Assert.Equal(script, LZMA.Decompress(packed));
		Assert.Equal(script, LZMA.Decompress(Pack(script, false)));

		Frames.NewScene();
		var result = new object[1];
		IEnumerator Job()
		{
			yield return AsyncUtil.LZMADecompressAsync(packed, result);
		}
		new GameObject("runner").AddComponent<Runner>().StartCoroutine(Job());
		var clock = System.Diagnostics.Stopwatch.StartNew();
		// Each EngineLoop.Frame advances the coroutine; frames are stepped until it fills
		// result[0], with a 20-second cap so a hang ends in a failed assert.
		while (result[0] == null && clock.Elapsed.TotalSeconds < 20)
		{
			EngineLoop.Frame();
			System.Threading.Thread.Sleep(5);
		}
		Assert.Equal(script, (byte[])result[0]);

		string apk = Path.Combine(Path.GetTempPath(), "gc-" + System.Guid.NewGuid().ToString("N") + ".apk");
		using (ZipArchive zip = ZipFile.Open(apk, ZipArchiveMode.Create))
		{
			using (Stream s = zip.CreateEntry("assets/Lua/Main.lua").Open())
			{
				s.Write(packed);
			}
		}
		// The entry comes back as stored, still packed; an entry the zip lacks gives null.
		Assert.Equal(packed, LZMA.LoadFileFromAPK(apk, "assets/Lua/Main.lua"));
		Assert.Null(LZMA.LoadFileFromAPK(apk, "assets/Lua/None.lua"));
		File.Delete(apk);
	}

	[Fact]
	public void GroundWindowPlacesTheTwentyFourTilesAroundTheCore()
	{
		Frames.NewScene();
		var mgr = new GameObject("MapCreateMgr");
		Map_multiTexAB3 ground = Map_multiTexAB3.S_Caratade(mgr.transform);
		ground.S_Init(10, 8, 6.6f);
		var textures = new Texture2D[24];
		for (int k = 0; k < 24; k++)
		{
			textures[k] = new Texture2D(4, 4) { name = "t" + k };
		}

		ground.S_SetTexture(4, 3, textures);
		Assert.Same(mgr.transform, ground.transform.parent);
		Assert.Equal(24, ground.transform.childCount);
		for (int i = -2; i < 2; i++)
		{
			for (int j = -2; j < 4; j++)
			{
				// Rows i -2..1 and columns j -2..3 form the 4 by 6 window, numbered row by row, so
				// k runs 0..23. A tile's centre is 6.6 × (coreX + j + 0.5) across and 6.6 × (8 −
				// (coreY + i) − 0.5) down: for k = 0 that is x 16.5, z 42.9.
				int k = (i + 2) * 6 + (j + 2);
				MeshRenderer tile = ground.tiles[k];
				Assert.Same(textures[k], tile.material.mainTexture);
				Vector3 pos = tile.transform.localPosition;
				Assert.Equal(6.6f * (4 + j + 0.5f), pos.x, 3);
				Assert.Equal(6.6f * (8 - (3 + i) - 0.5f), pos.z, 3);
				Assert.True(tile.gameObject.activeSelf);
			}
		}
		Assert.Equal(new Vector3(6.6f * 2.5f, 0, 6.6f * 6.5f), ground.tiles[0].transform.localPosition);

		// Past the right edge (coreX = rowCount - 2) columns 10 and 11 are off the map and hidden.
		ground.S_SetTexture(8, 6, textures);
		for (int k = 0; k < 24; k++)
		{
			// Columns run from coreX − 2 to coreX + 3, here 6 to 11, so the tiles with k % 6 of 4
			// or 5 are the hidden ones.
			int col = 8 + k % 6 - 2;
			Assert.Equal(col < 10, ground.tiles[k].gameObject.activeSelf);
		}
	}
}
