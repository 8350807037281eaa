namespace pelriVan
{
    /// <summary>
    /// The designer of frmTask reads some of its strings from a table that is not in the
    /// repository. No text is decoded: each entry reads as its number.
    /// </summary>
    public static class StringDecoder
    {
        public static readonly StringTable Table = new StringTable();

        public class StringTable
        {
            public string Get(int id)
            {
                return id.ToString();
            }
        }
    }
}
