/*
 * Checks login credentials and changes passwords for login records, comparing and storing
 * passwords in the form produced by Security.ToEncrypt. LoginValidate loads the login with its
 * employee by login code, copies both onto the caller's model and returns a status code. The other
 * methods read or write a single login by id.
 */
using System;
using System.Linq;
using BELTETRA.Biz.System;
using BELTETRA.Core;
using BELTETRA.Persistence;
using BELTETRA.Core.Tools;
using BELTETRA.Model.System;

namespace BELTETRA.Biz.System
{
    /// <summary>
    /// 用户业务层实现
    /// </summary>
    public class UserService : BaseService<LoginModel, Login, Guid>, IUserService
    {
        public UserService(IRepository<Login> session) : base(session)
        {

        }

        /// <summary>
        /// 用户验证
        /// </summary>
        public int LoginValidate(ref LoginModel loginModel)
        {
            int state = 0;
            // The input password is encrypted before the stored fields are mapped onto the model,
            // because that mapping replaces Password with the stored value used in the comparison
            // below.
            string PassWordEncrypted = Security.ToEncrypt(loginModel.Password);
            var temp = loginModel;//由于传过来的对象可能只包含logincode字段,所以得做个记录
            var result = _session.GetAll().Where(obj => obj.Logincode == temp.Logincode)
                                  .Select(obj => new { LoginEntity = obj, EmployeeEntity = obj.Employee })
                                  .SingleOrDefault();
            //转换对象
            if (result != null)
            {
                result.LoginEntity.ToMap(temp);
                result.EmployeeEntity.ToMap(temp);
            }
            //账号存在
            if (result != null && temp.LoginId != Guid.Empty)
            {
                //密码是否正确
                if (PassWordEncrypted != temp.Password)
                {
                    // Status 2 means the login exists but the encrypted input differs from the
                    // stored password.
                    state = 2;
                }
            }
            else//用户名或密码错误
            {
                // Status 1 means no login has this code, or the mapped LoginId is empty.
                state = 1;
            }
            // The caller's reference is set to the filled model only on status 0.
            if (state == 0)
                loginModel = temp;

            return state;
        }

        public bool UpdatePassword(LoginModel loginModel)
        {
            var entity = _session.GetById(loginModel.LoginId);
            // The new password is stored encrypted, in the same form that LoginValidate compares
            // against; the method returns true after the commit.
            entity.Password = Security.ToEncrypt(loginModel.Password);
            _session.SubmitChanges();
            return true;

        }


        public LoginModel GetLoginInfoById(Guid id)
        {
            // Only LoginId is projected, and null is returned when no login matches.
            return _session.GetAll<Login>()
                            .Where(a => a.LoginId == id)
                            .Select(a => new LoginModel
                            {
                                LoginId = a.LoginId,
                            }).SingleOrDefault();

        }
    }
}
