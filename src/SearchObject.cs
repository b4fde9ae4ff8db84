namespace WelmeTra
{
    /// <summary>
    /// A search or history result: the listing title with its address details and first image.
    /// </summary>
    public class SearchObject : DALNORIATitle
    {
        public string ZipCode { set; get; }
        public string State { set; get; }
        public string OpenHour { set; get; }
        public string Tags { set; get; }
        public string listID { set; get; }
        public string ImageURL { set; get; }
    }
}
