/*
 * Checks GetSearchResults and GetSearchResult. Queries in traditional characters must match
 * listings stored with simplified names, and results are ordered by distance from the named city
 * or from the given point. Searches are logged in the SearchList table of CCYPAPP with a NoResult
 * flag. Names differ per test because a search sees every listing that the other tests have
 * created.
 */
using System.Linq;
using Xunit;
using static WelmeTra.Tests.Service;

namespace WelmeTra.Tests
{
    public class SearchTests
    {
        static void Region(string name, decimal latitude, decimal longitude)
        {
            Sql("ZENMEMEX", "INSERT INTO [dbo].[ZenmemexRegion]([Name], [Latitude], [Longitude]) VALUES (@p0, @p1, @p2)", name, latitude, longitude);
        }

        static object Logged(string name)
        {
            // Looks the search up by its simplified text, which is the form the service logs it
            // under.
            return Sql("CCYPAPP", "SELECT [NoResult] FROM [dbo].[SearchList] WHERE [Name] = @p0", name);
        }

        [Fact]
        public void GetSearchResultsFindsTheSimplifiedNameByDistanceFromTheCityTwentyAPage()
        {
            Region("Bookville", 34m, -118m);
            // Branch i lies i hundredths of a degree north of the Bookville region, so list order
            // equals distance order from the city.
            var branches = Enumerable.Range(1, 21).Select(i => Branch("龙门书馆", "Dragon Gate Books " + i, "Bookville", 34 + i * 0.01, -118)).ToList();
            Sql("CCYPAPP", "INSERT INTO [dbo].[ReviewStats]([BranchID], [ReviewCount], [RateAVG]) VALUES (@p0, @p1, @p2)", branches[0], 2, 4.5);
            Sql("CCYPAPP", "INSERT INTO [dbo].[Images]([BranchID], [ImageName]) VALUES (@p0, @p1)", branches[0], "gate.jpg");

            // The point is far from every branch, and the text has surrounding spaces and
            // traditional characters; count acts as an offset, so 0 gives the first twenty results
            // and 20 gives the last one.
            var page = List("GetSearchResults", "text", " 龍門書館 ", "city", "Bookville", "longitudeString", "-70", "latitudeString", "40", "count", "0");
            Assert.Equal(branches.Take(20), page.Select(b => (int)b["CID"]));
            Assert.Equal("龙门书馆", page[0]["CName"]);
            Assert.Equal("gate.jpg", page[0]["ImageURL"]);
            Assert.Equal(4.5m, page[0]["ReviewAVG"]);
            Assert.Equal(new[] { branches[20] }, List("GetSearchResults", "text", "龍門書館", "city", "Bookville", "longitudeString", "-70", "latitudeString", "40", "count", "20").Select(b => (int)b["CID"]));
            Assert.Equal(false, Logged("龙门书馆"));
        }

        [Fact]
        public void GetSearchResultsMeasuresFromThePointWhenTheCityIsUnknown()
        {
            int east = Branch("东风车站", "East Wind Station", "Riverside", 34, -117);
            int west = Branch("东风车站", "East Wind Station", "Santa Monica", 34, -118.5);
            var found = List("GetSearchResults", "text", "東風車站", "city", "Atlantis", "longitudeString", "-118.4", "latitudeString", "34", "count", "0");
            // Atlantis has no region row, so distance is measured from the point at -118.4: west,
            // 0.1 degrees away, comes before east at 1.4.
            Assert.Equal(new[] { west, east }, found.Select(b => (int)b["CID"]));
        }

        [Fact]
        public void GetSearchResultRanksByTheCityAndKeepsTheDistanceFromThePoint()
        {
            Region("Teaville", 22m, 114m);
            int near = Branch("茶楼", "Tea House", "Teaville", 22.01, 114);
            int far = Branch("茶楼", "Tea House", "Elsewhere", 25, 114);
            var found = List("GetSearchResult", "text", "茶樓", "city", "Teaville", "longitudeString", "114", "latitudeString", "25");
            // Ranking uses the Teaville region, yet Distance is measured from the point at
            // latitude 25, about three degrees from near.
            Assert.Equal(new[] { near, far }, found.Select(b => (int)b["CID"]));
            Assert.True((decimal)found[0]["Distance"] > 200);
            Assert.False(found[0].ContainsKey("ImageURL"));
            Assert.Equal(false, Logged("茶楼"));

            var here = List("GetSearchResult", "text", "茶樓", "city", "Current Location", "longitudeString", "114", "latitudeString", "25");
            Assert.Equal(new[] { far, near }, here.Select(b => (int)b["CID"]));
            // Unlike GetSearchResults, an unknown city gives null here, and Current Location
            // orders by the point instead.
            Assert.Null(Get("GetSearchResult", "text", "茶樓", "city", "Atlantis", "longitudeString", "114", "latitudeString", "25"));
        }

        [Fact]
        public void ASearchThatFindsNothingIsLoggedAsNoResult()
        {
            Assert.Empty(List("GetSearchResults", "text", "無此店", "city", "Atlantis", "longitudeString", "0", "latitudeString", "0", "count", "0"));
            Assert.Equal(true, Logged("无此店"));
        }
    }
}
