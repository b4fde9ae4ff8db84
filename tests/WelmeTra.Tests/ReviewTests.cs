/*
 * Exercises reviews, images and reports through the service, checking how writes and deletes
 * change the count and average that getReviewCount and getReviewAVG report for a branch. Users
 * come from Register through User. Review posts WriteReview with three scores under the parameter
 * names kouwei, huanjing and fuwu and asserts a true reply.
 */
using System.Linq;
using Xunit;
using static WelmeTra.Tests.Service;

namespace WelmeTra.Tests
{
    public class ReviewTests
    {
        static string User(string nickname)
        {
            // Returns the new id string; because the email is built from the nickname, each
            // nickname can be registered only once per database.
            return (string)((object[])Get("Register", "username", nickname, "email", nickname + "@reviews.example", "password", "pw"))[0];
        }

        static void Review(int branch, string user, string taste, string ambience, string service, string text)
        {
            // listID is fixed at 1, so the tests vary only the branch.
            Assert.Equal(true, Get("WriteReview", "branchID", branch.ToString(), "listID", "1", "userID", user,
                "kouwei", taste, "huanjing", ambience, "fuwu", service, "reviewcontent", text));
        }

        [Fact]
        public void WriteReviewUpdatesTheUsersReviewAndRecomputesTheStats()
        {
            int branch = Branch("评论", "Reviewed", "Los Angeles", 34.05, -118.24);
            string ann = User("ReviewAnn"), bo = User("ReviewBo");
            Review(branch, ann, "4", "2", "2", "good");
            Assert.Equal(1, Get("getReviewCount", "branchID", branch.ToString()));
            // One review scored 4, 2, 2 gives an average of 3.
            Assert.Equal(3, Get("getReviewAVG", "branchID", branch.ToString()));

            Review(branch, ann, "5", "5", "5", "better");
            Review(branch, bo, "2", "2", "2", "fine");
            // The second review by the same user replaces the first, so the count stays at 2 and
            // the average is the mean of 5 and 2, which is 3.5.
            Assert.Equal(2, Get("getReviewCount", "branchID", branch.ToString()));
            Assert.Equal(3.5m, Get("getReviewAVG", "branchID", branch.ToString()));

            var reviews = List("GetReview", "branchID", branch.ToString());
            // Newest first: the second user's later review leads, and the first user's row holds
            // the updated text and taste.
            Assert.Equal(new object[] { "ReviewBo", "ReviewAnn" }, reviews.Select(r => r["Nickname"]));
            Assert.Equal("better", reviews[1]["ReviewContent"]);
            Assert.Equal(5, reviews[1]["Taste"]);
        }

        [Fact]
        public void GetReviewShowsTheLatestFive()
        {
            int branch = Branch("多评", "Many reviews", "Los Angeles", 34.05, -118.24);
            for (int i = 1; i <= 6; i++)
            {
                Review(branch, User("Many" + i), "3", "3", "3", "review " + i);
            }
            // Range(2, 5) reversed gives reviews 6 down to 2, so the oldest of the six drops off.
            Assert.Equal(Enumerable.Range(2, 5).Reverse().Select(i => (object)("review " + i)), List("GetReview", "branchID", branch.ToString()).Select(r => r["ReviewContent"]));
        }

        [Fact]
        public void DeleteReviewRecomputesOrDropsTheStats()
        {
            int branch = Branch("删评", "Deleted reviews", "Los Angeles", 34.05, -118.24);
            string cy = User("DeleteCy"), di = User("DeleteDi");
            Review(branch, cy, "4", "4", "4", "four");
            Review(branch, di, "2", "2", "2", "two");
            var mine = List("GetUserReviews", "UserID", cy).Single();
            Assert.Equal("Deleted reviews", mine["EName"]);
            // GetUserReviews returns scores and ids as strings, and the English listing name as
            // EName.
            Assert.Equal("4", mine["Kouwei"]);
            Assert.Equal("four", mine["Review"]);

            Assert.Equal(true, Get("DeleteReview", "ID", (string)mine["ID"]));
            Assert.Equal(1, Get("getReviewCount", "branchID", branch.ToString()));
            // With only the 2, 2, 2 review left, the count is 1 and the average is 2.
            Assert.Equal(2, Get("getReviewAVG", "branchID", branch.ToString()));
            Assert.Empty(List("GetUserReviews", "UserID", cy));

            Assert.Equal(true, Get("DeleteReview", "ID", (string)List("GetUserReviews", "UserID", di).Single()["ID"]));
            // Deleting the last review leaves the count at 0.
            Assert.Equal(0, Get("getReviewCount", "branchID", branch.ToString()));
        }

        [Fact]
        public void ImagesAreUploadedListedCountedAndDeleted()
        {
            int branch = Branch("照片", "Photos", "Los Angeles", 34.05, -118.24);
            Assert.Equal(true, Get("UpLoadImage", "BranchID", branch.ToString(), "ListID", "1", "UserID", "8101", "ImageName", "front.jpg"));
            Review(branch, "8101", "3", "3", "3", "seen");
            // 8101 has no account: its review is listed with no nickname.
            Assert.Null(List("GetReview", "branchID", branch.ToString()).Single()["Nickname"]);

            var image = List("GetImages", "BranchID", branch.ToString()).Single();
            Assert.Equal("front.jpg", image["ImageName"]);
            Assert.Equal(8101, image["UserID"]);
            var mine = List("GetUserImages", "UserID", "8101").Single();
            Assert.Equal("Photos", mine["EName"]);
            // GetImages reports the id as a number, while GetUserImages reports it as a string.
            Assert.Equal(image["ID"].ToString(), mine["ID"]);
            var stats = (System.Collections.Generic.Dictionary<string, object>)Get("GetUserStats", "UserID", "8101");
            // GetUserStats counts the user's one image and one review.
            Assert.Equal(1, stats["ImageCount"]);
            Assert.Equal(1, stats["ReviewCount"]);

            Assert.Equal(true, Get("DeleteImage", "ID", (string)mine["ID"]));
            Assert.Empty(List("GetImages", "BranchID", branch.ToString()));
        }

        [Fact]
        public void ReportLogKeepsTheReport()
        {
            Assert.Equal(true, Get("ReportLog", "id", "8201", "mark", "closed", "comment", "已关门"));
            // The id parameter is stored in the branchID column.
            Assert.Equal("已关门", Sql("CCYPAPP", "SELECT [comment] FROM [dbo].[ReportLog] WHERE [branchID] = @p0 AND [mark] = @p1", 8201, "closed"));
        }
    }
}
