using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The game's package: named byte blobs with a package name and version (map packages "maps/*.unz").
/// File format, little-endian, as BinaryWriter writes it:
///   string name, int32 version, int32 count,
///   then count times: string fileName, int32 length, length bytes.
/// A string is BinaryWriter's: its UTF-8 byte length as a 7-bit encoded integer, then the bytes.
/// </summary>
public class PackageFile
{
	public string name;
	public int version;

	private List<PackageFileItem> files = new List<PackageFileItem>();

	public void Load(string path)
	{
		Load(File.ReadAllBytes(path));
	}

	public void Load(byte[] bytes)
	{
		Load(new MemoryStream(bytes));
	}

	/// <summary>Replaces name, version and files by the package read from the stream.</summary>
	public void Load(MemoryStream stream)
	{
		using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
		{
			name = reader.ReadString();
			version = reader.ReadInt32();
			int count = reader.ReadInt32();
			files.Clear();
			for (int i = 0; i < count; i++)
			{
				PackageFileItem item = new PackageFileItem();
				item.name = reader.ReadString();
				item.data = reader.ReadBytes(reader.ReadInt32());
				files.Add(item);
			}
		}
	}

	public void Save(string path)
	{
		using (FileStream stream = File.Create(path))
			Save(stream);
	}

	public void Save(Stream stream)
	{
		using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
		{
			writer.Write(name ?? "");
			writer.Write(version);
			writer.Write(files.Count);
			foreach (PackageFileItem item in files)
			{
				writer.Write(item.name ?? "");
				byte[] data = item.data ?? new byte[0];
				writer.Write(data.Length);
				writer.Write(data);
			}
		}
	}

	public PackageFileItem[] GetFiles()
	{
		return files.ToArray();
	}

	public int GetFileCount()
	{
		return files.Count;
	}

	public PackageFileItem GetFile(int index)
	{
		return files[index];
	}

	/// <summary>The data of the first file with this name, or null.</summary>
	public byte[] FindFile(string name)
	{
		foreach (PackageFileItem item in files)
			if (item.name == name)
				return item.data;
		return null;
	}

	public void AddFile(string name, byte[] data)
	{
		PackageFileItem item = new PackageFileItem();
		item.name = name;
		item.data = data;
		files.Add(item);
	}

	public void RemoveFile(int index)
	{
		files.RemoveAt(index);
	}
}
