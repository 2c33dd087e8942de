/*
 * Covers staff login, which returns a state code, password change, and lookup of a login by its
 * id.
 */
using System;
using BELTETRA.Model.System;

namespace BELTETRA.Biz.System
{
    /// <summary>
    /// 用户业务层接口
    /// </summary>
    public interface IUserService
    {
        int LoginValidate(ref LoginModel loginModel);
        bool UpdatePassword(LoginModel loginModel);
        LoginModel GetLoginInfoById(Guid id);
    }
}
