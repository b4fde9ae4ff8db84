using System.Web;
using WelmeTra;

namespace WelmeTra {
    public class DALNORIATitle {
        public int CID { get; set; }
        public string CName { set; get; }
        public string EName { set; get; }
        public string PhoneNumber { set; get; }
        public string StreetName { set; get; }
        public string CityName { set; get; }
        /// <summary>
        /// Both distances are doubles. latitude and longitude are strings here, unlike the decimal
        /// coordinates on ZenmemexRegion.
        /// </summary>
        public double Distance { set; get; }
        public double QueryDistance { set; get; }
        public string latitude { set; get; }
        public string longitude { set; get; }

        public int ReviewCount { set; get; }
        public double ReviewAVG { set; get; }
    }
}
