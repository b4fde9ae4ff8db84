/*
 * Checks the listing and lookup operations by writing rows straight into both databases with the
 * Service helpers and comparing the service's JSON replies. Service.Branch returns a branch id,
 * which replies report as CID or BranchID, so tests compare those fields with the ids they
 * created. Review statistics come from the ReviewStats table in CCYPAPP, which Stat fills directly
 * so that ratings can be checked without writing reviews.
 */
using System.Linq;
using Xunit;
using static WelmeTra.Tests.Service;

namespace WelmeTra.Tests
{
    public class ListingTests
    {
        /// <summary>
        /// No branch row needs to exist for these statistics, as the 7001 test shows.
        /// </summary>
        static void Stat(int branchID, int count, double average)
        {
            Sql("CCYPAPP", "INSERT INTO [dbo].[ReviewStats]([BranchID], [ReviewCount], [RateAVG]) VALUES (@p0, @p1, @p2)", branchID, count, average);
        }

        [Fact]
        public void TheHostServesTheContract()
        {
            // A true reply is enough to show that the host answers this operation.
            Assert.Equal(true, Get("UpdateData", "BranchID", "1", "Type", "a"));
        }

        [Fact]
        public void GetListReturnsTheCategoriesExceptForIdZero()
        {
            Insert("ZENMEMEX", "INSERT INTO [dbo].[Category]([SimplifiedName], [EnglishName], [CategoryOrder]) VALUES (@p0, @p1, @p2)", "餐厅", "Restaurants", (short)1);
            Assert.Contains(List("GetList", "id", "1"), c => (string)c["EnglishName"] == "Restaurants");
            // Id 0 yields a JSON null, so Get is used here because List would throw on it.
            Assert.Null(Get("GetList", "id", "0"));
        }

        [Fact]
        public void GetSecondMenuListKeepsNamedSubcodesWithListings()
        {
            int category = Insert("ZENMEMEX", "INSERT INTO [dbo].[Category]([EnglishName]) VALUES (@p0)", "Shops");
            // Rows are the top code S, a named subcode with listings, a subcode with no Chinese
            // name and a named subcode with zero listings; only S01 comes back, and the other
            // three are dropped.
            foreach (var row in new object[][] { new object[] { "S", "商店" , 5 }, new object[] { "S01", "百货", 2 }, new object[] { "S02", null, 1 }, new object[] { "S03", "超市", 0 } })
            {
                Sql("ZENMEMEX", "INSERT INTO [dbo].[CIND]([IndexCode], [CN3], [CategoryID], [ListCount]) VALUES (@p0, @p1, @p2, @p3)", row[0], row[1], category, row[2]);
            }
            var menu = List("GetSecondMenuList", "id", category.ToString(), "pageCount", "1");
            Assert.Equal(new[] { "S01" }, menu.Select(m => (string)m["IndexCode"]));
            // The CN3 column comes back under the key CN.
            Assert.Equal("百货", menu[0]["CN"]);
            Assert.Equal(2, menu[0]["ListCount"]);
        }

        [Fact]
        public void GetSecondListCountCountsTheBranchesOfTheIndexedListings()
        {
            int first = Branch("甲", "First", "Irvine", 33.6, -117.8, "Q01");
            // Copies the first branch's listing id and city into a new branch, so that listing has
            // two branches.
            Sql("ZENMEMEX", "INSERT INTO [dbo].[DALNORIABranch]([ListID], [City]) SELECT [ListID], [City] FROM [dbo].[DALNORIABranch] WHERE [BranchID] = @p0", first);
            Branch("乙", "Second", "Irvine", 33.6, -117.8, "Q01");
            Branch("丙", "Elsewhere", "Irvine", 33.6, -117.8, "Q02");
            // The two branches of the first Q01 listing plus the one branch of the second make 3,
            // and the Q02 listing is left out.
            Assert.Equal(3, Get("GetSecondListCount", "indexCode", "Q01"));
        }

        [Fact]
        public void GetThirdMenuListPutsTheNearestFirstWithRatings()
        {
            int far = Branch("远", "Far", "San Francisco", 37.77, -122.42, "T01");
            int near = Branch("近", "Near", "Los Angeles", 34.05, -118.24, "T01");
            int blank = Branch("空", "No street", "Los Angeles", 34.05, -118.24, "T01");
            // A blank street drops this branch from the menu.
            Sql("ZENMEMEX", "UPDATE [dbo].[DALNORIABranch] SET [Street] = @p0 WHERE [BranchID] = @p1", "", blank);
            Stat(far, 3, 4.5);

            // The point lies a few hundredths of a degree from the Los Angeles branches and
            // several degrees from San Francisco, so near sorts first; near has no stats row and
            // reports 0.
            var menu = List("GetThirdMenuList", "id", "T01", "longitudeString", "-118.25", "latitudeString", "34.06");
            Assert.Equal(new[] { near, far }, menu.Select(m => (int)m["CID"]));
            Assert.Equal("近", menu[0]["CName"]);
            Assert.Equal(0, menu[0]["ReviewCount"]);
            Assert.Equal(3, menu[1]["ReviewCount"]);
            Assert.Equal(4.5m, menu[1]["ReviewAVG"]);
            Assert.True((decimal)menu[0]["Distance"] < 1 && (decimal)menu[1]["Distance"] > 300);
        }

        [Fact]
        public void GetDetailListDescribesTheBranch()
        {
            int branch = Branch("金龙", "Golden Dragon", "Pasadena", 34.14, -118.14);
            var detail = List("GetDetailList", "id", branch.ToString()).Single();
            Assert.Equal(branch, detail["BranchID"]);
            Assert.Equal("金龙", detail["ChineseName"]);
            Assert.Equal("Pasadena", detail["City"]);
            // Latitude comes back as text, and OpenHour is the Business row value that
            // Service.Branch writes.
            Assert.Equal("34.14", detail["Latitude"]);
            Assert.Equal("9-5", detail["OpenHour"]);
        }

        [Fact]
        public void ReviewCountAndAverageComeFromTheStatsOrZero()
        {
            Stat(7001, 4, 3.25);
            Assert.Equal(4, Get("getReviewCount", "branchID", "7001"));
            Assert.Equal(3.25m, Get("getReviewAVG", "branchID", "7001"));
            // Branch 7002 has no stats row, so both operations answer 0 instead of null.
            Assert.Equal(0, Get("getReviewCount", "branchID", "7002"));
            Assert.Equal(0, Get("getReviewAVG", "branchID", "7002"));
        }

        [Fact]
        public void GetCitiesByNameMatchesTheStartThenAnyPart()
        {
            foreach (string name in new[] { "Westfield", "Westgate", "Northwest Hills" })
            {
                Sql("ZENMEMEX", "INSERT INTO [dbo].[ZenmemexRegion]([Name], [Latitude], [Longitude]) VALUES (@p0, @p1, @p2)", name, 34m, -118m);
            }
            // West starts two names, while Northwest Hills only contains it and is not returned;
            // the second call shows that matching on any part is used when no name starts with the
            // text.
            Assert.Equal(new object[] { "Westfield", "Westgate" }, ((object[])Get("GetCitiesByName", "name", "West")).OrderBy(n => n));
            Assert.Equal(new object[] { "Northwest Hills" }, Get("GetCitiesByName", "name", "hwest"));
        }

        [Fact]
        public void GetBookmarksAndGetHistorysListTheGivenBranches()
        {
            int kept = Branch("书签", "Bookmarked", "Los Angeles", 34.05, -118.24);
            int other = Branch("别的", "Other", "Los Angeles", 34.05, -118.24);
            Stat(kept, 2, 4);
            foreach (string operation in new[] { "GetBookmarks", "GetHistorys" })
            {
                // The unknown id 999999 is skipped, and the other branch is not returned because
                // it was not asked for; both operations give the same shape.
                var list = List(operation, "ids", kept + ",999999", "longitudeString", "-118.24", "latitudeString", "34.05");
                Assert.Equal(new[] { kept }, list.Select(b => (int)b["CID"]));
                Assert.Equal(2, list[0]["ReviewCount"]);
            }
        }

        [Fact]
        public void GetUserHistoryAddsTheRatingAndAnImage()
        {
            int seen = Branch("历史", "Seen", "Los Angeles", 34.05, -118.24);
            Stat(seen, 1, 5);
            Sql("CCYPAPP", "INSERT INTO [dbo].[Images]([BranchID], [ImageName]) VALUES (@p0, @p1)", seen, "seen.jpg");
            // ImageURL is the bare image name from the Images table, and ZipCode comes from the
            // Business row written by Service.Branch.
            var item = List("GetUserHistory", "stringIDs", seen.ToString(), "longitudeString", "-118.24", "latitudeString", "34.05").Single();
            Assert.Equal("seen.jpg", item["ImageURL"]);
            Assert.Equal(5, item["ReviewAVG"]);
            Assert.Equal("90012", item["ZipCode"]);
        }
    }
}
