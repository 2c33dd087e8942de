/*
 * Tests member login, password checking and changing, and lookup against one seeded account with a
 * distinct name, email and mobile.
 */
using BELTETRA.Biz.System;
using BELTETRA.Core.Tools;
using BELTETRA.Model.Member;
using BELTETRA.Model.Other;
using BELTETRA.Persistence;
using Xunit;

namespace BELTETRA.Tests
{
    public class UserAccountServiceTests : DbTest
    {
        public UserAccountServiceTests()
        {
            var context = Open();
            // The password is stored through Security.ToEncrypt, while logins below pass the plain
            // text.
            context.Mem_Account.Add(new Mem_Account { AccountId = "a1", LoginName = "ann", LoginEmail = "a@b", LoginMobile = "555", Password = Security.ToEncrypt("secret"), MemberId = "m1" });
            context.SaveChanges();
        }

        private UserAccountService Service()
        {
            return new UserAccountService(new Repository<Mem_Account>(Open()));
        }

        private MemberInfo Login(string name, string password)
        {
            var model = new AccountModel { LoginName = name, Password = password };
            return Service().LoginValidate(ref model);
        }

        [Fact]
        public void LoginValidate_ByNameEmailOrMobile()
        {
            foreach (string name in new[] { "ann", "a@b", "555" })
            {
                var info = Login(name, "secret");
                // State is turned into a string so the four results compare as one array.
                Assert.Equal(new[] { "0", "a1", "ann", "m1" }, new[] { info.State.ToString(), info.AccountId, info.LoginName, info.memberId });
            }
        }

        [Fact]
        public void LoginValidate_FailsWithState1()
        {
            Assert.Equal(1, Login("ann", "wrong").State);
            // Unlike staff login, a wrong password and an unknown name both give state 1.
            Assert.Equal(1, Login("bob", "secret").State);
        }

        [Fact]
        public void CheckPassword_AcceptsThePassword()
        {
            Assert.True(Service().CheckPassword("secret"));
        }

        [Fact]
        public void UpdatePassword_NewPasswordLogsIn()
        {
            Assert.True(Service().UpdatePassword(new AccountModel { AccountId = "a1", Password = "new" }));
            Assert.Equal(0, Login("ann", "new").State);
            // After the change the old password must fail and the new one must succeed.
            Assert.Equal(1, Login("ann", "secret").State);
        }

        [Fact]
        public void GetLoginInfoById_FindsTheAccount()
        {
            Assert.Equal("a1", Service().GetLoginInfoById("a1").AccountId);
        }
    }
}
