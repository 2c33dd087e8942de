/*
 * Tests staff login, password change and lookup against one seeded login whose employee is named
 * Ann.
 */
using System;
using BELTETRA.Biz.System;
using BELTETRA.Core.Tools;
using BELTETRA.Model.System;
using BELTETRA.Persistence;
using Xunit;

namespace BELTETRA.Tests
{
    public class UserServiceTests : DbTest
    {
        private readonly Guid _loginId = Guid.NewGuid();

        public UserServiceTests()
        {
            var context = Open();
            // The Employee is saved along with the login, which is how the name reaches the model
            // on login.
            context.Login.Add(new Login { LoginId = _loginId, Logincode = "ann", Password = Security.ToEncrypt("secret"), Employee = new Employee { Name = "Ann" } });
            context.SaveChanges();
        }

        private UserService Service()
        {
            return new UserService(new Repository<Login>(Open()));
        }

        private int Login(string code, string password)
        {
            var model = new LoginModel { Logincode = code, Password = password };
            return Service().LoginValidate(ref model);
        }

        [Fact]
        public void LoginValidate_FillsTheModelOnSuccess()
        {
            var model = new LoginModel { Logincode = "ann", Password = "secret" };
            Assert.Equal(0, Service().LoginValidate(ref model));
            // Success fills the by-ref model from the stored row, both the login id and the
            // employee's name.
            Assert.Equal(_loginId, model.LoginId);
            Assert.Equal("Ann", model.Name);
        }

        [Fact]
        public void LoginValidate_UnknownCodeGives1WrongPasswordGives2()
        {
            Assert.Equal(1, Login("bob", "secret"));
            // A code that does not exist gives 1, and a known code with the wrong password gives
            // 2.
            Assert.Equal(2, Login("ann", "wrong"));
        }

        [Fact]
        public void UpdatePassword_NewPasswordLogsIn()
        {
            Assert.True(Service().UpdatePassword(new LoginModel { LoginId = _loginId, Password = "new" }));
            Assert.Equal(0, Login("ann", "new"));
            // After the change the old password gives 2, the code for a wrong password.
            Assert.Equal(2, Login("ann", "secret"));
        }

        [Fact]
        public void GetLoginInfoById_FindsTheLogin()
        {
            Assert.Equal(_loginId, Service().GetLoginInfoById(_loginId).LoginId);
        }
    }
}
