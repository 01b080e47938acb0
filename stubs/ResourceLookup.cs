/// <summary>
/// Stand-in for the program's hidden string table. The real lookup decodes the program's own
/// strings; they are not decoded here, so every id gives an empty string.
/// </summary>
public static class ResourceLookup
{
    public static string GetString(int id)
    {
        return string.Empty;
    }
}
