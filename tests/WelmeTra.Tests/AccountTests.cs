/*
 * Drives the account operations of the running service over HTTP through Service.Get and
 * Service.List. Where a reply does not show enough, it reads the ZenmemexUser table directly with
 * Service.Sql. Each test registers under its own email, because Register refuses an email that is
 * already taken and all tests share one database.
 */
using Xunit;
using static WelmeTra.Tests.Service;

namespace WelmeTra.Tests
{
    public class AccountTests
    {
        [Fact]
        public void RegisterRefusesATakenEmailAndLoginChecksThePassword()
        {
            // Register replies with a one-element array holding the new id as a string, while
            // Login returns the id as a number, hence the ToString comparison below.
            var id = (object[])Get("Register", "username", "Ann", "email", "ann@accounts.example", "password", "first secret");
            Assert.Single(id);
            Assert.Null(Get("Register", "username", "Other", "email", "ann@accounts.example", "password", "x"));

            var user = List("Login", "email", "ann@accounts.example", "password", "first secret")[0];
            Assert.Equal("Ann", user["nickname"]);
            Assert.Equal(id[0], user["userID"].ToString());
            Assert.Null(Get("Login", "email", "ann@accounts.example", "password", "wrong"));
            // The stored account uses the email as its UserName, and its hash column must not
            // contain the plain password.
            Assert.DoesNotContain("first secret", (string)Sql("ZenmemexUser", "SELECT [PasswordHash] FROM [dbo].[ZenmemexUser] WHERE [UserName] = @p0", "ann@accounts.example"));
        }

        [Fact]
        public void WechatLoginCreatesTheUserOnceThenFindsIt()
        {
            var created = List("WechatLogin", "nickname", "Wei", "uid", "wx-0001")[0];
            Assert.Equal("Wei", created["nickname"]);
            // The same uid with a new nickname must find the user created above, keeping its id
            // and its first nickname.
            var known = List("WechatLogin", "nickname", "Renamed", "uid", "wx-0001")[0];
            Assert.Equal(created["userID"], known["userID"]);
            Assert.Equal("Wei", known["nickname"]);
            // The hyphen in the uid is stored as an underscore in UserName, and the account is
            // marked with the register site wechat.
            Assert.Equal("wechat", Sql("ZenmemexUser", "SELECT [RegisterSite] FROM [dbo].[ZenmemexUser] WHERE [UserName] = @p0", "wx_0001"));
        }

        [Fact]
        public void EditNicknameStoresItForAnExistingUserOnly()
        {
            string id = (string)((object[])Get("Register", "username", "Bo", "email", "bo@accounts.example", "password", "pw"))[0];
            Assert.Equal(true, Get("EditNickname", "userID", id, "nickname", "Bobby"));
            Assert.Equal("Bobby", List("Login", "email", "bo@accounts.example", "password", "pw")[0]["nickname"]);
            // An id with no account gives false rather than an error.
            Assert.Equal(false, Get("EditNickname", "userID", "999999", "nickname", "Nobody"));
        }

        [Fact]
        public void EditPasswordNeedsTheCurrentPassword()
        {
            string id = (string)((object[])Get("Register", "username", "Cy", "email", "cy@accounts.example", "password", "old"))[0];
            Assert.Equal(false, Get("EditPassword", "userID", id, "currentPassword", "wrong", "newPassword", "new"));
            Assert.NotNull(Get("Login", "email", "cy@accounts.example", "password", "old"));
            Assert.Equal(true, Get("EditPassword", "userID", id, "currentPassword", "old", "newPassword", "new"));
            Assert.Null(Get("Login", "email", "cy@accounts.example", "password", "old"));
            Assert.NotNull(Get("Login", "email", "cy@accounts.example", "password", "new"));
        }
    }
}
