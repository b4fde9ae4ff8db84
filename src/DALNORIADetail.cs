/*
 * Carries one Business row's fields plus two about-us texts, with no logic; callers fill and read
 * its properties directly.
 */
namespace WelmeTra
{
    /// <summary>
    /// The detail page of one branch. Coordinates and ListID are strings here.
    /// </summary>
    public class DALNORIADetail
    {
        /// <summary>
        /// A plain int here but nullable on Business, so a null source BranchID needs a chosen
        /// value before copying.
        /// </summary>
        public int BranchID { set; get; }
        public string ListID { set; get; }
        public string ChineseName { set; get; }
        public string EnglishName { set; get; }
        public string Street { set; get; }
        public string City { set; get; }
        public string State { set; get; }
        public string ZipCode { set; get; }
        public string Phone { set; get; }
        public string Fax { set; get; }
        public string Email { set; get; }
        public string WebSite { set; get; }
        public string OpenHour { set; get; }
        public string Tags { set; get; }
        public string Latitude { set; get; }
        public string Longitude { set; get; }
        public string AboutUsTitle { set; get; }
        public string AboutUsDesc { set; get; }
    }
}
