/*
 * Backs a business directory service: it reads listings, categories and regions through
 * CCYPDBM.db, reads and writes reviews, images, search logs and report logs through CCYPAPPDBM.db,
 * and reads user nicknames through UserDBM.db. Listing methods project rows into DTOs, measure
 * distance from the caller's coordinates with GetDistance, then attach per-branch figures from
 * ReviewStats. WriteReview and DeleteReview keep each branch's ReviewStats row in step with its
 * Review rows, so other code that changes reviews must recompute that row as well. Search text is
 * first mapped to simplified Chinese through the Win32 LCMapString call. Account actions are
 * handed to WelmeTra.BLL.Account.
 */
using WelmeTra.BLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net;

namespace WelmeTra
{
    /// <summary>
    /// Holds no instance state; each method fetches its data context from a static db property when
    /// it is called and parses its own string arguments, so a malformed number surfaces as a
    /// FormatException from int.Parse or Convert rather than as a false or empty result.
    /// </summary>
    public class GetFirstMenu : IGetFirstMenu
    {
        /// <summary>
        /// Arguments for LCMapString: the system default locale and the two mapping flags that
        /// select conversion to simplified or to traditional Chinese.
        /// </summary>
        private const int LocaleSystemDefault = 0x0800;
        private const int LcmapSimplifiedChinese = 0x02000000;
        private const int LcmapTraditionalChinese = 0x04000000;
        /// <summary>
        /// Win32 LCMapString from kernel32 with Unicode marshalling; the search methods pass a
        /// space-filled string of the input's length as the destination and then read the converted
        /// characters back from that string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        static extern int LCMapString(int locale, int dwMapFlags, string lpSrcStr, int cchSrc, [System.Runtime.InteropServices.Out] string lpDestStr, int cchDest);

        #region 图片添加接口
        /// <summary>
        /// Stores the image's file name together with the branch, listing and uploader IDs and the
        /// server's local time; each ID string must parse as an int, otherwise int.Parse throws
        /// before anything is inserted. It returns true once the row is saved.
        /// </summary>
        public bool UpLoadImage(string BranchID, string ListID, string UserID, string ImageName)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            Image img = new Image();
            img.BranchID = int.Parse(BranchID);
            img.ListID = int.Parse(ListID);
            img.UserID = int.Parse(UserID);
            img.ImageName = ImageName;
            img.PublishTime = DateTime.Now;
            db.Images.InsertOnSubmit(img);
            db.SubmitChanges();
            return true;
        }


        /// <summary>
        /// Returns the branch's Image rows in database order; BranchID must parse as an int.
        /// </summary>
        public List<Image> GetImages(string BranchID)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            List<Image> images = (from x in db.Images
                  where x.BranchID == int.Parse(BranchID)
                  select x
                  ).ToList();
            return images;

        }
        #endregion

        #region 评论相关接口
        /// <summary>
        /// Builds the five newest reviews of a branch, each with its author's nickname taken from
        /// the separate user database.
        /// </summary>
        public List<FullReview> GetReview(string branchID)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            List<Review> reviews = (from x in db.Reviews
                                    where x.BranchID == int.Parse(branchID)
                                    orderby x.PublishTime descending
                                    select x
                                    ).ToList();
            // The five-item cap is applied after the branch's reviews have all been loaded and
            // sorted newest first, so at most five user IDs are looked up below.
            if (reviews.Count > 5)
            {
                reviews = reviews.Take(5).ToList();
            }
            UserDataContext userdb = UserDBM.db;
            //获取评论用户列表
            List<int> ids = reviews.Select(x => x.UserID).ToList();
            // Collecting the IDs first lets a single Contains query fetch every needed nickname
            // instead of one query per review.
            List<EasyUser> users = (from x in userdb.ZenmemexUserByDBs
                                    where ids.Contains(x.Id)
                                    select new EasyUser()
                                    {
                                        UserID = x.Id,
                                        Nickname = x.NickName
                                    }).ToList();
            List<FullReview> fulls = new List<FullReview>();
            
            foreach (var item in reviews)
            {
                FullReview full = new FullReview();
                // Amb, Avg, Service and Taste are nullable; .Value throws
                // InvalidOperationException for a review that lacks any of them.
                full.Amb = item.Amb.Value;
                full.Avg = item.Avg.Value;
                // A review whose user no longer exists gets a null Nickname through ?. instead of
                // failing.
                full.Nickname = users.Find(x => x.UserID == item.UserID)?.Nickname;
                full.PublishTime = item.PublishTime;
                full.ReviewContent = item.ReviewContent;
                full.Service = item.Service.Value;
                full.Taste = item.Taste.Value;
                full.UserID = item.UserID;
                fulls.Add(full);
            }
            return fulls;
        }
        /// <summary>
        /// Adds or replaces a user's review of a branch and then rebuilds the branch's ReviewStats
        /// row from all of its reviews; kouwei feeds Taste, huanjing feeds Amb and fuwu feeds
        /// Service, and each must parse as an int.
        /// </summary>
        public bool WriteReview(string branchID, string listID, string userID, string kouwei, string huanjing, string fuwu, string reviewcontent)
        {
            int taste = int.Parse(kouwei);
            int amb = int.Parse(huanjing);
            int service = int.Parse(fuwu);
            // Taste counts half and the other two scores a quarter each; for example taste 4, amb
            // 2 and service 5 give 2 + 0.5 + 1.25 = 3.75.
            double avg = taste*0.5+amb*0.25+service*0.25;
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            //判断重复评论
            var temp  = (from x in db.Reviews
                        where x.UserID == int.Parse(userID) && x.BranchID == int.Parse(branchID)
                        select x).ToList();
            // A repeat submission by the same user for the same branch overwrites the first
            // matching row, including its ListID, rather than adding another review.
            if(temp.Count>0){
                Review review = temp[0];
                review.PublishTime = DateTime.Now;
                review.ReviewContent = reviewcontent;
                review.Taste = taste;
                review.Service = service;
                review.Amb = amb;
                review.Avg = avg;
                review.ListID = int.Parse(listID);
            } else {
                Review review = new Review();
                review.UserID = int.Parse(userID);
                review.PublishTime = DateTime.Now;
                review.ReviewContent = reviewcontent;
                review.Taste = taste;
                review.Service = service;
                review.Amb = amb;
                review.Avg = avg;
                review.BranchID = int.Parse(branchID);
                review.ListID = int.Parse(listID);
                db.Reviews.InsertOnSubmit(review);
            }
            // Saving here comes before the recount on purpose: the statistics queries read the
            // database, and an unsaved insert or edit would be left out of the count and mean.
            db.SubmitChanges();
            

            //更新评论统计表
            var stat = (from x in db.ReviewStats
                        where x.BranchID == int.Parse(branchID)
                        select x).ToList();
            // Both paths recompute from all of the branch's reviews rather than adjusting the old
            // figures; for example stored averages 3.75 and 4.25 give ReviewCount 2 and RateAVG
            // 4.0.
            if (stat.Count > 0)
            {
                ReviewStat s = stat[0];
                var reviews = (from x in db.Reviews
                               where x.BranchID == int.Parse(branchID)
                               select x
                                    ).ToList();
                s.ReviewCount = reviews.Count;
                double temp1 = 0;
                foreach(var item in reviews){
                    temp1 += item.Avg.Value;
                }
                // reviews.Count is at least one here because the review just saved carries this
                // BranchID, so the division is never by zero.
                s.RateAVG = 1.0 * temp1 / reviews.Count;
                s.BranchID = int.Parse(branchID);
                db.SubmitChanges();
            }
            else {
                // No statistics row exists yet for the branch, so one is built from the same
                // recount and inserted.
                ReviewStat s = new ReviewStat();
                var reviews = (from x in db.Reviews
                               where x.BranchID == int.Parse(branchID)
                               select x
                                    ).ToList();
                s.ReviewCount = reviews.Count;
                double temp1 = 0;
                foreach(var item in reviews){
                    temp1 += item.Avg.Value;
                }
                s.RateAVG = 1.0* temp1 / reviews.Count;
                s.BranchID = int.Parse(branchID);
                db.ReviewStats.InsertOnSubmit(s);
                db.SubmitChanges();
            }
            return true;
        }

        #endregion

        #region 第二菜单相关接口
        /// <summary>
        /// Lists the entries of one category as index code, display name from CN3 and listing
        /// count; IndexCode.Length &gt; 1 drops single-character codes, and id must convert to an
        /// int.
        /// </summary>
        public List<SecondList> GetSecondMenuList(string id, string pageCount)
        {
            int temp = Convert.ToInt32(pageCount);
            List<SecondList> MenuSecond
                = (from x in CCYPDBM.db.CINDs
                   where x.CategoryID == Convert.ToInt32(id) && x.IndexCode.Length > 1
                   select new SecondList()
                   {

                       IndexCode = x.IndexCode,
                       CN = x.CN3,
                       ListCount = x.ListCount
                   }).ToList();
            //判断是否有数据，然后返回数据

            MenuSecond = MenuSecond.Where(x => x.CN != null && x.ListCount != 0).ToList();//去null，去0
            return MenuSecond;
        }

        /// <summary>
        /// Counts branches under an index code in two steps: the index table maps the code to
        /// listing IDs, then the branches whose ListID is in that set are loaded and their number
        /// is returned.
        /// </summary>
        public int GetSecondListCount(string indexCode)
        {
            CCYPDBDataContext db = CCYPDBM.db;
            List<int> ids = (from x in db.DALNORIAIndexes
                             where x.IndexCode == indexCode
                             select x.ListID
                                ).ToList();
            var temp = (from x in db.DALNORIABranches
                        where ids.Contains(x.ListID.Value)
                        select x).ToList();
            return temp.Count;
        }

        #endregion

        #region 第三菜单相关接口
        /// <summary>
        /// Returns null when id is "0"; any other id returns every Category row, because id does
        /// not take part in the query.
        /// </summary>
        public List<Category> GetList(string id)
        {
            if (id == "0")
            {
                return null;
            }
            else {
                List<Category> data = (from x in CCYPDBM.db.Categories
                                       select x).ToList();
                return data;
            }
        }

        /// <summary>
        /// Returns up to 100 branches under the index code id, nearest first, with their review
        /// count and average. Branches with a null or empty Street are skipped. Note that the
        /// caller's coordinates go to GetDistance latitude first.
        /// </summary>
        public List<DALNORIATitle> GetThirdMenuList(string id, string longitudeString, string latitudeString)
        {
            CCYPDBDataContext db = CCYPDBM.db;
            // First step of a two-step lookup: index code to listing IDs, which then select the
            // branches below.
            List<int> ids = (from x in db.DALNORIAIndexes
                             where x.IndexCode == id
                             select x.ListID
                                ).ToList();
            List<DALNORIATitle> ThirdMenu = (

                from x in CCYPDBM.db.DALNORIABranches
                where x.Street != null && x.Street != "" && ids.Contains(Convert.ToInt32(x.ListID))
                select new DALNORIATitle()
                {
                    CID = x.BranchID,
                    CityName = x.City,
                    CName = x.DALNORIA.SimplifiedName,
                    EName = x.DALNORIA.EnglishName,
                    PhoneNumber = x.Phone,
                    latitude = x.Latitude.ToString(),
                    longitude = x.Longitude.ToString(),
                    StreetName = x.Street,
                    Distance = this.GetDistance(latitudeString, longitudeString, x.Latitude, x.Longitude)

                }).ToList();
            // Sorting by distance and the cap of 100 happen in memory, after every matching branch
            // has been loaded and measured.
            ThirdMenu = ThirdMenu.OrderBy(x => x.Distance).Take(100).ToList();
            //查询数据库评论平均分
            var cids = ThirdMenu.Select(x => x.CID).ToList();
            // ReviewStats lives in the app database, so the statistics for the kept IDs come in
            // one query and are matched per item; a branch with no statistics row shows 0 reviews
            // and a 0 average.
            CCYPAPPDataContext appdb = CCYPAPPDBM.db;
            var stats = (from x in appdb.ReviewStats
                         where cids.Contains(x.BranchID.Value)
                         select x).ToList();
            foreach (var item in ThirdMenu)
            {
                ReviewStat stat = stats.Find(x => x.BranchID == item.CID);
                if (stat == null)
                {
                    item.ReviewAVG = 0;
                    item.ReviewCount = 0;
                }
                else {
                    item.ReviewCount = stat.ReviewCount.Value;
                    item.ReviewAVG = stat.RateAVG.Value;
                }
            }
            return ThirdMenu;
        }
        /***根据两点经纬度获取两点间距离***/
        public double GetDistance(string curLat, string curLong, double? itemLat, double? itemLong)
        {

            double radLat1 = (Math.PI * (Convert.ToDouble(curLat))) / 180;
            double radLat2 = (Math.PI * (Convert.ToDouble(itemLat))) / 180;
            double x = Convert.ToDouble(curLong) - Convert.ToDouble(itemLong);
            double radLong = (Math.PI * x) / 180;
            double r = Math.Sin(radLat1) * Math.Sin(radLat2) + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Cos(radLong);

            // Math.Min clamps rounding that can push r just above 1, which would make Acos return
            // NaN; identical points give r = 1 and a distance of 0.
            r = Math.Acos(Math.Min(r, 1));  //返回弧度 
            r = r * 180 / Math.PI;  //弧度转化为角度并赋值
            // Example: two points one degree of latitude apart on the same meridian give r = cos
            // 1°, an angle of 1 degree, and 1 × 60 × 1.1515 = 69.09 miles.
            r = r * 60 * 1.1515;   //1度经纬度等于60海里，1海里=1.1515英里
            return r;
        }
        #endregion

        #region 第三菜单详情相关

        /// <summary>
        /// Returns one Business row's details as a one-element list, or an empty list when no
        /// Business has that BranchID; id must convert to an int.
        /// </summary>
        public List<DALNORIADetail> GetDetailList(string id)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            Business branch = (from x in db.Businesses
                                where x.BranchID == Convert.ToInt32(id)
                                select x).FirstOrDefault();
            if (branch == null)
            {
                return new List<DALNORIADetail>();
            }
            DALNORIADetail detail = new DALNORIADetail();
            // The about-us fields are set to empty strings; no source for them is read here.
            detail.AboutUsDesc = "";
            detail.AboutUsTitle = "";
            detail.BranchID = branch.BranchID.Value;
            detail.ChineseName = branch.ChineseName;
            detail.EnglishName = branch.EnglishName;
            detail.City = branch.City;
            detail.Email = branch.Email;
            detail.Fax = branch.Fax;
            // Nullable coordinates and ListID are turned into strings, so a null value becomes an
            // empty string.
            detail.Latitude = branch.Latitude.ToString();
            detail.Longitude = branch.Longitude.ToString();
            detail.OpenHour = branch.OpenHour;
            detail.Phone = branch.Phone;
            detail.State = branch.State;
            detail.WebSite = branch.Website;
            detail.ZipCode = branch.ZipCode;
            detail.Street = branch.Street;
            detail.ListID = branch.ListID.ToString();
            detail.Tags = branch.Tags;
            List<DALNORIADetail> details = new List<DALNORIADetail>();
            details.Add(detail);
            return details;
        }

        /// <summary>
        /// Reads the stored count from the branch's ReviewStats row instead of counting Review
        /// rows, and returns 0 when the branch has no such row.
        /// </summary>
        public int getReviewCount(int branchID)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            var stat = (from x in db.ReviewStats
                        where x.BranchID == branchID
                        select x).ToList();
            if (stat.Count > 0)
            {
                return stat[0].ReviewCount.Value;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads the stored mean from the branch's ReviewStats row and returns 0 when there is
        /// none; .Value throws if RateAVG is null.
        /// </summary>
        public double getReviewAVG(int branchID)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            var stat = (from x in db.ReviewStats
                        where x.BranchID == branchID
                        select x).ToList();
            if (stat.Count > 0)
            {
                return stat[0].RateAVG.Value;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 搜索结果相关搜索
        /// <summary>
        /// Searches businesses by name or tag around either the caller or a named city, logs the
        /// search, and returns the 100 matches nearest the search point with their review figures,
        /// or null when the city is unknown.
        /// </summary>
        public List<DALNORIATitle> GetSearchResult(string text, string city, String longitudeString, String latitudeString)
        {
            text = text.Trim();
            String simple = new String(' ', text.Length);

            // Traditional characters in the trimmed text become simplified ones before matching,
            // and the converted text replaces the input, which is also the text written to the
            // search log.
            LCMapString(LocaleSystemDefault, LcmapSimplifiedChinese, text, text.Length, simple, text.Length);
            text = simple;
            String queryLongitudeString = longitudeString;
            String queryLatitudeString = latitudeString;
            // "Current Location" keeps the caller's coordinates as the search point, and the ||
            // short-circuits so no region lookup runs; any other city must be a region name whose
            // coordinates replace the search point, otherwise the method returns null.
            if (city == "Current Location" || changeParameter(city, ref queryLongitudeString, ref queryLatitudeString))
            {
                CCYPAPPDataContext db = CCYPAPPDBM.db;
                // Matching is a substring test on Chinese name, English name or tags; Distance is
                // measured from the caller and QueryDistance from the search point, so the two
                // differ only when a city was chosen.
                List<DALNORIATitle> ThirdMenu = (from x in db.Businesses
                                             where x.ChineseName.Contains(text) || x.EnglishName.Contains(text) || x.Tags.Contains(text)
                                             select new DALNORIATitle()
                                             {
                                                 CID = (int)x.BranchID,
                                                 CityName = x.City,
                                                 CName = x.ChineseName,
                                                 EName = x.EnglishName,
                                                 PhoneNumber = x.Phone,
                                                 StreetName = x.Street,
                                                 Distance = this.GetDistance(latitudeString, longitudeString, x.Latitude, x.Longitude),
                                                 QueryDistance = this.GetDistance(queryLatitudeString, queryLongitudeString, x.Latitude, x.Longitude),
                                                 longitude = x.Longitude.ToString(),
                                                 latitude = x.Latitude.ToString()

                                             }).ToList();
                // Each search that gets this far adds one SearchLists row with the converted text
                // and time; the two branches differ only in the NoResult flag.
                if (ThirdMenu.Count == 0)
                {
                    SearchList list = new SearchList();
                    list.Name = text;
                    list.SearchTime = DateTime.Now;
                    list.NoResult = true;
                    db.SearchLists.InsertOnSubmit(list);
                    db.SubmitChanges();
                }
                else
                {
                    SearchList list = new SearchList();
                    list.Name = text;
                    list.SearchTime = DateTime.Now;
                    list.NoResult = false;
                    db.SearchLists.InsertOnSubmit(list);
                    db.SubmitChanges();
                }
                // Results are ranked by distance from the search point, not from the caller, and
                // capped at 100 in memory.
                ThirdMenu = ThirdMenu.OrderBy(x => x.QueryDistance).Take(100).ToList();
                //查询数据库评论平均分
                var cids = ThirdMenu.Select(x => x.CID).ToList();
                var stats = (from x in db.ReviewStats
                             where cids.Contains(x.BranchID.Value)
                             select x).ToList();
                foreach (var item in ThirdMenu)
                {
                    ReviewStat stat = stats.Find(x => x.BranchID == item.CID);
                    if (stat == null)
                    {
                        item.ReviewAVG = 0;
                        item.ReviewCount = 0;
                    }
                    else
                    {
                        item.ReviewCount = stat.ReviewCount.Value;
                        item.ReviewAVG = stat.RateAVG.Value;
                    }
                }
                return ThirdMenu;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Looks up a region by exact name; on a match it overwrites both query coordinates with
        /// the first match's values as strings and returns true, and with no match it returns false
        /// and leaves the ref arguments as they were, so callers keep their original coordinates.
        /// </summary>
        public bool changeParameter(String city, ref String queryLongitudeString, ref String queryLatitudeString)
        {
            //change parameter long and lat
            //if no result about city, just use origin parameter
            List<ZenmemexRegion> posi = (from x in CCYPDBM.db.ZenmemexRegions
                                      where x.Name == city
                                      select x).ToList();
            if (posi.Count() > 0)
            {
                queryLongitudeString = posi[0].Longitude.ToString();
                queryLatitudeString = posi[0].Latitude.ToString();
                return true;
            }
            return false;
        }
        #endregion

        #region 收藏历史
        /// <summary>
        /// Returns the businesses whose BranchID, as text, equals one of the comma-separated ids,
        /// with distances from the caller and review figures. Entries are compared exactly, so "12,
        /// 15" matches 12 but not 15 because of the leading space; unknown ids are ignored and the
        /// order follows the database, not the list.
        /// </summary>
        public List<DALNORIATitle> GetBookmarks(string ids, string longitudeString, string latitudeString)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            string[] id = ids.Split(',');
            List<DALNORIATitle> historyMenu = (from x in db.Businesses
                                           where id.Contains(x.BranchID.ToString())
                                           select new DALNORIATitle()
                                           {
                                               CID = (int)x.BranchID,
                                               CityName = x.City,
                                               CName = x.ChineseName,
                                               EName = x.EnglishName,
                                               PhoneNumber = x.Phone,
                                               StreetName = x.Street,
                                               Distance = this.GetDistance(latitudeString, longitudeString, x.Latitude, x.Longitude),
                                               longitude = x.Longitude.ToString(),
                                               latitude = x.Latitude.ToString()

                                           }).ToList();
            //查询数据库评论平均分
            var stats = (from x in db.ReviewStats
                         where id.Contains(x.BranchID.ToString())
                         select x).ToList();
            foreach (var item in historyMenu)
            {
                ReviewStat stat = stats.Find(x => x.BranchID == item.CID);
                if (stat == null)
                {
                    item.ReviewAVG = 0;
                    item.ReviewCount = 0;
                }
                else
                {
                    item.ReviewCount = stat.ReviewCount.Value;
                    item.ReviewAVG = stat.RateAVG.Value;
                }
            }
            return historyMenu;
        }
        #endregion

        #region 搜索列表历史
        /// <summary>
        /// Performs the same lookup as GetBookmarks and fills the same fields; because the id list
        /// is used as a set test, a repeated id still yields the business only once.
        /// </summary>
        public List<DALNORIATitle> GetHistorys(string ids, string longitudeString, string latitudeString)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            string[] id = ids.Split(',');
            List<DALNORIATitle> historyMenu = (from x in db.Businesses
                                           where id.Contains(x.BranchID.ToString())
                                           select new DALNORIATitle()
                                           {
                                               CID = (int)x.BranchID,
                                               CityName = x.City,
                                               CName = x.ChineseName,
                                               EName = x.EnglishName,
                                               PhoneNumber = x.Phone,
                                               StreetName = x.Street,
                                               Distance = this.GetDistance(latitudeString, longitudeString, x.Latitude, x.Longitude),
                                               longitude = x.Longitude.ToString(),
                                               latitude = x.Latitude.ToString()

                                           }).ToList();
            //查询数据库评论平均分
            var stats = (from x in db.ReviewStats
                         where id.Contains(x.BranchID.ToString())
                         select x).ToList();
            foreach (var item in historyMenu)
            {
                ReviewStat stat = stats.Find(x => x.BranchID == item.CID);
                if (stat == null)
                {
                    item.ReviewAVG = 0;
                    item.ReviewCount = 0;
                }
                else
                {
                    item.ReviewCount = stat.ReviewCount.Value;
                    item.ReviewAVG = stat.RateAVG.Value;
                }
            }
            return historyMenu;
        }
        #endregion

        #region 通过城市名字搜索
        /// <summary>
        /// Returns up to five region names that start with name; only when none do does it fall
        /// back to up to five names containing name anywhere.
        /// </summary>
        public List<string> GetCitiesByName(string name)
        {

            List<string> cities = (from x in CCYPDBM.db.ZenmemexRegions
                                   where x.Name.StartsWith(name)
                                   select x.Name
                                  ).Take(5).ToList();
            if (cities.Count <= 0)
            {
                cities = (from x in CCYPDBM.db.ZenmemexRegions
                          where x.Name.Contains(name)
                          select x.Name
                                  ).Take(5).ToList();
            }
            return cities;
        }
        #endregion

        #region log记录
        /// <summary>
        /// Records a report against a branch with its mark and comment; id must parse as an int,
        /// and a failed save surfaces as an exception from SubmitChanges rather than as false.
        /// </summary>
        public bool ReportLog(string id, string mark, string comment)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            ReportLog log = new ReportLog();
            log.branchID = int.Parse(id);
            log.mark = mark;
            log.comment = comment;
            db.ReportLogs.InsertOnSubmit(log);
            db.SubmitChanges();
            return true;
        }
        #endregion
        #region 添加照片和评论统计
        /// <summary>
        /// Counts the images a user uploaded and the reviews they wrote; each count loads all
        /// matching rows and takes the size of the list.
        /// </summary>
        public UserStats GetUserStats(string UserID)
        {
            int userID = int.Parse(UserID);
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            UserStats us = new UserStats();
            us.ImageCount = (from x in db.Images
                             where x.UserID == userID
                             select x
                                    ).ToList().Count;
            us.ReviewCount = (from x in db.Reviews
                              where x.UserID == userID
                              select x
                                    ).ToList().Count;
            return us;
        }

        #endregion
        #region 发送EMAIL

        /// <summary>
        /// Sends one message over SMTP on port 587 with SSL enabled, reading host and password from
        /// appSettings; the account name and sender address are fixed in code. Bcc, To and Reply-To
        /// are added only for non-null arguments. Any exception, from a malformed address to a send
        /// failure, is caught and reported as false.
        /// </summary>
        public static bool SendEmail(string replyEmail, string toEmail, IEnumerable<string> bCCs, string mailSubject, string mailContent, bool isHtml)
        {
            try
            {
                // The using blocks dispose the message and the client on every exit, including the
                // return from inside them.
                using (MailMessage mail = new MailMessage())
                using (SmtpClient smtp = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["SmtpHost"], 587)
                {
                    Credentials = new System.Net.NetworkCredential("user1@mail.example", System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]),
                    EnableSsl = true
                })
                {
                    mail.From = new MailAddress("service@mail.example", "海搜");
                    if (bCCs != null)
                    {
                        foreach (var bCcEmil in bCCs)
                        {
                            mail.Bcc.Add(new MailAddress(bCcEmil));
                        }
                    }
                    if (toEmail != null)
                    {
                        mail.To.Add(new MailAddress(toEmail));
                    }
                    if (replyEmail != null)
                    {
                        mail.ReplyToList.Add(new MailAddress(replyEmail));
                    }
                    mail.Subject = mailSubject;
                    mail.Body = mailContent;

                    if (isHtml)
                    {
                        mail.IsBodyHtml = true;
                    }
                    smtp.Send(mail);
                    return true;
                }
            }
            catch (Exception e)
            {

            }
            return false;
        }

        /// <summary>
        /// Sends the same HTML message to each address in a fixed list through one SendEmail call
        /// per address, counting successes in i and failures in j. fromEmail is passed as
        /// SendEmail's replyEmail argument, so it becomes the Reply-To address; the From address is
        /// set inside SendEmail.
        /// </summary>
        public string SendMail()
        {
            TimeSpan startTime = new TimeSpan(DateTime.Now.Ticks);
            int i = 0;
            int j = 0;
            string fromEmail = "service@mail.example";
            string toEmail = "";
            string subJect = "加州生活你还没有它？";
            string content = "<table style=\"padding-top:10px;padding-bottom:10px;padding-left:10px;padding-right:10px;background-color:rgb(14, 58, 126)\" align=\"center\" width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tbody><tr><td align=\"left\" style=\"padding-top:5px;\"><img style=\"width:50px;padding-left:18px;\" src=\"http://images.example/hizo_email/logo-new.png\"></td> <td align=\"right\"><a style=\"color:white;\" href=\"https://itunes.apple.com/us/app/idAPP_ID\">IOS下载</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a style=\"color:white;\" href=\"https://play.google.com/store/apps/details?id=APP_PACKAGE_ID\">安卓下载</a></td> </tr> </tbody></table> <table align=\"center\" width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tbody> <tr><td valign=\"top\" align=\"center\"><img width=\"100%\" src=\"http://images.example/hizo_email/phone.png\"></td></tr> <tr> <td style=\"border-bottom:1px solid #aaa;padding-left:20px;padding-right:20px;font-size:16px;line-height:28px;font-size:18px;line-height:35px;font-family:sans-serif;font-family: Tahoma, Helvetica, Arial, 'Microsoft Yahei','微软雅黑', STXihei, '华文细黑', sans-serif;\"> <p>我们重磅推出的中文手机搜索软件“海搜”，提供加州<span style=\"font-weight:bold;color:rgb(14, 58, 126);\">餐饮、娱乐、百货等所有商家及政府机构</span>的搜索功能。简单便捷、一键联络、精准定位、自动保存搜索记录。海搜，等你来搜！</p></td> </tr><tr> <td style=\"padding-top:20px;\"><img width=\"100%\" src=\"http://images.example/hizo_email/detail.jpg\"> </td></tr><tr><td style=\"padding-top:20px;padding-bottom:15px;border-top:1px solid #aaa;text-align:center;letter-spacing:3px;color:#ef4438;font-family: Tahoma, Helvetica, Arial, 'Microsoft Yahei','微软雅黑', STXihei, '华文细黑', sans-serif;\">下载海搜</td> </tr> <tr align=\"center\"><td style=\"padding-bottom:20px;\"><a href=\"https://itunes.apple.com/us/app/idAPP_ID\" style=\"display:block;margin-top:15px;\"><img src=\"http://images.example/hizo_email/apple-icon.png\"></a><a href=\"https://play.google.com/store/apps/details?id=APP_PACKAGE_ID\" style=\"display:block;margin-top:15px;\"><img src=\"http://images.example/hizo_email/google-icon.png\"></a></td></tr><tr><tr><td valign=\"top\" align=\"center\" style=\"padding:15px;background-color:rgb(14, 58, 126);color:white;font-family: Tahoma, Helvetica, Arial, 'Microsoft Yahei','微软雅黑', STXihei, '华文细黑', sans-serif;\"><img style=\"width:50px;\" src=\"http://images.example/hizo_email/logo-new.png\"> <br><a style=\"color:white;\" href=\"http://app.example/\">app.example</a></td> </tr></tbody></table>";
            List<String> tempEmailList = new List<string>() { "user1@mail.example", "user2@mail.example", "user3@mail.example", "user4@mail.example" };
            foreach (string temp in tempEmailList)
            {
                toEmail = temp;
                if (SendEmail(fromEmail, toEmail, null, subJect, content, true))
                {
                    i++;
                }
                else
                {
                    j++;
                }
            }
            TimeSpan endTime = new TimeSpan(DateTime.Now.Ticks);
            // startTime minus endTime is negative, and Duration() makes it positive; the "g"
            // format gives the short general form, such as 0:00:03.5 for three and a half seconds.
            TimeSpan time = startTime.Subtract(endTime).Duration();
            string timeForJob = time.ToString("g");
            // Returns one summary string holding the success count, the failure count and the
            // elapsed time.
            return "发送成功【" + i + "】----发送失败【" + j + "】       共耗时【" + timeForJob + "】";


        }

        #endregion

        public bool UpdateData(string BranchID, string Type)
        {
            return true;
        }

        /// <summary>
        /// Lists a user's images with their business names: the images are loaded first, then the
        /// businesses for all their BranchIDs in one query, and the two are joined in memory.
        /// </summary>
        public List<UserImage> GetUserImages(string UserID)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            var list = (from x in db.Images
                        where x.UserID == int.Parse(UserID)
                        select x).ToList();
            var bu = (from x in db.Businesses
                      where list.Select(y => y.BranchID).ToList().Contains(x.BranchID)
                      select x).ToList();
            List<UserImage> us = new List<UserImage>();
            foreach (var item in list)
            {
                UserImage s = new UserImage();
                var Itembu = bu.Find(x => x.BranchID == item.BranchID);
                if (Itembu == null)
                {
                    // An image whose branch has no Business row is left out of the result.
                    continue;
                }
                s.CName = Itembu.ChineseName;
                s.EName = Itembu.EnglishName;
                s.ImageName = item.ImageName;
                // PublishTime.Value throws if an image row has no publish time.
                s.PublishTime = item.PublishTime.Value;
                s.ID = item.ID.ToString();
                us.Add(s);
            }
            return us;

        }

        /// <summary>
        /// Deletes one image row by its numeric ID and returns false when no row has that ID.
        /// </summary>
        public bool DeleteImage(string ID)
        {
            int id = int.Parse(ID);
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            var Item = (from x in db.Images
                        where x.ID == id
                        select x).FirstOrDefault();
            if (Item == null)
            {
                return false;
            }
            db.Images.DeleteOnSubmit(Item);
            db.SubmitChanges();
            return true;
        }

        /// <summary>
        /// Lists a user's reviews with business names and tags, using the same load-then-join steps
        /// as GetUserImages and leaving out reviews whose branch has no Business row.
        /// </summary>
        public List<UserReveiw> GetUserReviews(string UserID)
        {
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            var list = (from x in db.Reviews
                        where x.UserID == int.Parse(UserID)
                        select x).ToList();
            var bu = (from x in db.Businesses
                      where list.Select(y => y.BranchID).ToList().Contains(x.BranchID)
                      select x).ToList();
            List<UserReveiw> us = new List<UserReveiw>();
            foreach (var item in list)
            {
                UserReveiw temp = new UserReveiw();
                var Itembu = bu.Find(x => x.BranchID == item.BranchID);
                if (Itembu == null)
                {
                    continue;
                }
                temp.CName = Itembu.ChineseName;
                temp.EName = Itembu.EnglishName;
                // Nullable ratings become strings here, so a missing rating comes out as an empty
                // string.
                temp.Fuwu = item.Service.ToString();
                temp.Huanjing = item.Amb.ToString();
                temp.ID = item.ID.ToString();
                temp.Kouwei = item.Taste.ToString();
                temp.PublishTime = item.PublishTime;
                temp.Review = item.ReviewContent;
                temp.Tags = Itembu.Tags;
                us.Add(temp);
            }
            return us;
        }

        /// <summary>
        /// Deletes a review and rebuilds its branch's statistics: the old ReviewStats row is
        /// deleted, and if reviews remain a fresh row with the recomputed count and mean is
        /// inserted. A branch left with no reviews keeps no statistics row, which the readers above
        /// report as 0. Returns false only when no review has that ID.
        /// </summary>
        public bool DeleteReview(string ID)
        {
            int id = int.Parse(ID);
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            var Item = (from x in db.Reviews
                        where x.ID == id
                        select x).FirstOrDefault();
            if (Item == null)
            {
                return false;
            }
            // The branch ID is captured before the delete so the recount and the statistics lookup
            // can use it afterwards.
            int branchID = Item.BranchID.Value;
            db.Reviews.DeleteOnSubmit(Item);
            db.SubmitChanges();
            // The recount runs after the delete is saved, so it excludes the removed review; for
            // example remaining averages 3.0 and 5.0 give a new row with count 2 and mean 4.0.
            var isRe = (from x in db.Reviews
                       where x.BranchID == branchID
                       select x).ToList();
            var itemCount = isRe.Count;
            var stat = (from x in db.ReviewStats
                        where x.BranchID == branchID
                        select x).FirstOrDefault();
            // Removing the old row is saved on its own, so until the insert below is saved the
            // branch has no statistics row.
            db.ReviewStats.DeleteOnSubmit(stat);
            db.SubmitChanges();
            if (itemCount > 0)
            {
                ReviewStat s = new ReviewStat();
                s.ReviewCount = isRe.Count;
                double temp1 = 0;
                foreach (var item in isRe)
                {
                    temp1 += item.Avg.Value;
                }
                s.RateAVG = 1.0 * temp1 / isRe.Count;
                s.BranchID = branchID;
                db.ReviewStats.InsertOnSubmit(s);
                db.SubmitChanges();
                return true;
            }
            else
            {
                return true;
            }
        }
        public bool SaveBookmark(string UserID, string BranchID)
        {
            return true;
        }

        public bool GetBookmark(string UserID)
        {
            return true;
        }

        /// <summary>
        /// Paged form of GetSearchResult that returns SearchObject rows with address details,
        /// listing ID and one image per branch; matches are ranked by distance from the search
        /// point.
        /// </summary>
        public List<SearchObject> GetSearchResults(string text, string city, String longitudeString, String latitudeString, string count)
        {
            text = text.Trim();
            String simple = new String(' ', text.Length);

            LCMapString(LocaleSystemDefault, LcmapSimplifiedChinese, text, text.Length, simple, text.Length);
            text = simple;
            String queryLongitudeString = longitudeString;
            String queryLatitudeString = latitudeString;

            // An unknown city is replaced by the current-location label so the search falls back
            // to the caller's coordinates; for a known city the condition below looks the region
            // up a second time and sets the same search point.
            if (!changeParameter(city, ref queryLongitudeString, ref queryLatitudeString))
            {
                city = "当前位置";
            }
            if (city == "当前位置" || changeParameter(city, ref queryLongitudeString, ref queryLatitudeString))
            {
                CCYPAPPDataContext db = CCYPAPPDBM.db;
                List<SearchObject> ThirdMenu = (from x in db.Businesses
                                                where x.ChineseName.Contains(text) || x.EnglishName.Contains(text) || x.Tags.Contains(text)
                                                select new SearchObject()
                                                {
                                                    CID = (int)x.BranchID,
                                                    CityName = x.City,
                                                    CName = x.ChineseName,
                                                    EName = x.EnglishName,
                                                    PhoneNumber = x.Phone,
                                                    StreetName = x.Street,
                                                    QueryDistance = this.GetDistance(queryLatitudeString, queryLongitudeString, x.Latitude, x.Longitude),
                                                    longitude = x.Longitude.ToString(),
                                                    latitude = x.Latitude.ToString(),
                                                    ZipCode = x.ZipCode,
                                                    State = x.State,
                                                    OpenHour = x.OpenHour,
                                                    Tags = x.Tags,
                                                    listID = x.ListID.ToString()

                                                }).ToList();
                // Each call logs the search, including calls that fetch later pages of the same
                // query.
                if (ThirdMenu.Count == 0)
                {
                    SearchList list = new SearchList();
                    list.Name = text;
                    list.SearchTime = DateTime.Now;
                    list.NoResult = true;
                    db.SearchLists.InsertOnSubmit(list);
                    db.SubmitChanges();
                }
                else
                {
                    SearchList list = new SearchList();
                    list.Name = text;
                    list.SearchTime = DateTime.Now;
                    list.NoResult = false;
                    db.SearchLists.InsertOnSubmit(list);
                    db.SubmitChanges();
                }
                // count is the number of ranked results to skip and pages hold 20, so count "20"
                // returns the 21st to 40th nearest; every page request still loads, measures and
                // sorts all matches.
                ThirdMenu = ThirdMenu.OrderBy(x => x.QueryDistance).Skip(int.Parse(count)).Take(20).ToList();

                //查询数据库评论平均分
                var cids = ThirdMenu.Select(x => x.CID).ToList();

                var stats = (from x in db.ReviewStats
                             where cids.Contains(x.BranchID.Value)
                             select x).ToList();
                // Images for all kept branches come in one query; the loop below attaches
                // whichever image Find meets first for each branch, and branches without images
                // keep ImageURL unset.
                var images = (from x in db.Images
                              where cids.Contains(x.BranchID.Value)
                              select x).ToList();
                foreach (var item in ThirdMenu)
                {
                    ReviewStat stat = stats.Find(x => x.BranchID == item.CID);
                    if (stat == null)
                    {
                        item.ReviewAVG = 0;
                        item.ReviewCount = 0;
                    }
                    else
                    {
                        item.ReviewCount = stat.ReviewCount.Value;
                        item.ReviewAVG = stat.RateAVG.Value;
                    }
                    var image = images.Find(x => x.BranchID == item.CID);
                    if (image != null)
                    {
                        item.ImageURL = image.ImageName;
                    }
                }

                return ThirdMenu;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up the comma-separated branch IDs with the same exact text match as GetHistorys
        /// and returns SearchObject rows with review figures and one image each; QueryDistance here
        /// is measured from the caller, and the list is left in database order.
        /// </summary>
        public List<SearchObject> GetUserHistory(string stringIDs, string longitudeString, string latitudeString)
        {
            string[] strIDs = stringIDs.Split(',');
            CCYPAPPDataContext db = CCYPAPPDBM.db;
            List<SearchObject> historyMenu = (from x in db.Businesses
                                              where strIDs.Contains(x.BranchID.ToString())
                                              select new SearchObject()
                                              {
                                                  CID = (int)x.BranchID,
                                                  CityName = x.City,
                                                  CName = x.ChineseName,
                                                  EName = x.EnglishName,
                                                  PhoneNumber = x.Phone,
                                                  StreetName = x.Street,
                                                  QueryDistance = this.GetDistance(latitudeString, longitudeString, x.Latitude, x.Longitude),
                                                  longitude = x.Longitude.ToString(),
                                                  latitude = x.Latitude.ToString(),
                                                  ZipCode = x.ZipCode,
                                                  State = x.State,
                                                  OpenHour = x.OpenHour,
                                                  Tags = x.Tags

                                              }).ToList();
            var cids = historyMenu.Select(x => x.CID).ToList();

            var stats = (from x in db.ReviewStats
                         where cids.Contains(x.BranchID.Value)
                         select x).ToList();
            var images = (from x in db.Images
                          where cids.Contains(x.BranchID.Value)
                          select x).ToList();
            foreach (var item in historyMenu)
            {
                ReviewStat stat = stats.Find(x => x.BranchID == item.CID);
                if (stat == null)
                {
                    item.ReviewAVG = 0;
                    item.ReviewCount = 0;
                }
                else
                {
                    item.ReviewCount = stat.ReviewCount.Value;
                    item.ReviewAVG = stat.RateAVG.Value;
                }
                var image = images.Find(x => x.BranchID == item.CID);
                if (image != null)
                {
                    item.ImageURL = image.ImageName;
                }
            }

            return historyMenu;
        }


        public List<HizoUser> WechatLogin(string nickname, string uid)
        {
            // Hyphens in uid become underscores before the lookup, so "ab-12" is checked as
            // "ab_12"; the nickname and the result come from Account.UserExist.
            uid = uid.Replace('-', '_');
            return WelmeTra.BLL.Account.UserExist(uid, nickname);
        }

        /// <summary>
        /// Returns a one-element list with nickname, email and user id when Account.Login finds the
        /// user, and null otherwise.
        /// </summary>
        public List<HizoUser> Login(string email, string password)
        {
            WelmeTra.BLL.ZenmemexUser user = WelmeTra.BLL.Account.Login(email, password);
            if (user == null)
            {
                return null;
            }
            else
            {
                HizoUser temp = new HizoUser()
                {
                    nickname = user.NickName,
                    email = user.Email,
                    userID = user.Id
                };
                List<HizoUser> users = new List<HizoUser>();
                users.Add(temp);
                return users;
            }
        }

        /// <summary>
        /// Creates an account whose user name is the email, marked as confirmed, then logs in with
        /// the same credentials to get the new id.
        /// </summary>
        public List<string> Register(string username, string email, string password)
        {
            WelmeTra.BLL.ZenmemexUser user = new WelmeTra.BLL.ZenmemexUser();
            user.UserName = email;
            user.Email = email;
            user.NickName = username;
            user.RegisterSite = "hizo";
            user.CreateTime = DateTime.Now;
            user.EmailConfirmed = true;
            var identityResult = WelmeTra.BLL.Account.Register(user, password);
            // Returns the new id as a one-element string list, or null when registration fails or
            // the follow-up login finds no user.
            if (identityResult.Succeeded)
            {
                WelmeTra.BLL.ZenmemexUser temp = WelmeTra.BLL.Account.Login(email, password);
                if (temp != null)
                {
                    List<string> users = new List<string>();
                    users.Add(temp.Id.ToString());
                    return users;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Hands the change to Account.EditNickname and returns its result unchanged.
        /// </summary>
        public bool EditNickname(string userID, string nickname)
        {
            return WelmeTra.BLL.Account.EditNickname(userID, nickname);
        }

        /// <summary>
        /// Hands the current and new passwords to Account.EditPassword and returns its result
        /// unchanged.
        /// </summary>
        public bool EditPassword(string userID, string currentPassword, string newPassword)
        {
            return WelmeTra.BLL.Account.EditPassword(userID, currentPassword, newPassword);
        }


    }
}
