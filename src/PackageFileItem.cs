/// <summary>
/// One named entry of a PackageFile.
/// </summary>
public class PackageFileItem
{
	public string name;
	public byte[] data;
}
