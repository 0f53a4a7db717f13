// Stand-in for the program's hidden string table. It decodes nothing and holds no text for any
// key: it gives the key's number back as text.
internal static class Strings
{
    internal static string Get(int id)
    {
        return id.ToString();
    }
}
