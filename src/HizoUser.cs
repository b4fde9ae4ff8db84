namespace WelmeTra
{
    /// <summary>
    /// What a client learns of a signed-in user.
    /// </summary>
    public class HizoUser
    {
        public string nickname { set; get; }
        public string email { set; get; }
        public int userID { set; get; }
    }
}
