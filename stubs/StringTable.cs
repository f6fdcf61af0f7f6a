// Stand-in for the product's hidden string table, which is not part of this source.
// It decodes nothing: Get and bcu return the id itself as decimal text, so every caller keeps its call.
public static class StringTable
{
    public static string Get(int id)
    {
        return id.ToString();
    }

    public static string bcu(int id)
    {
        return id.ToString();
    }
}
