namespace WelmeTra
{
    /// <summary>
    /// One second-level menu entry: an index code with its Chinese name and listing count.
    /// </summary>
    public class SecondList
    {
        public string IndexCode { set; get; }
        public string CN { set; get; }
        public int ListCount { set; get; }
    }
}
