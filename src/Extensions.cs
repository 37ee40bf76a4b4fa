/// <summary>Small string helpers.</summary>
public static class Extensions
{
    /// <summary>The parts joined with nothing between them (null parts give "").</summary>
    public static string FormatMore(params object[] parts)
    {
        return string.Concat(parts);
    }
}
