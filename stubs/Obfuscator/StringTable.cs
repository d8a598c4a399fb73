// Stand-in for the obfuscator's runtime string table. Nothing is decoded: it returns the id as text.
namespace btFy13pd5uf4WC4h18
{
    public static class kgbOBx7BanbFa22Hp9
    {
        public static string ol99ukmDA(int id)
        {
            return id.ToString();
        }
    }
}
