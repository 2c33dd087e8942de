/*
 * Covers member login, password checking and changing, and lookup by account id; login accepts the
 * name, email or mobile.
 */
using BELTETRA.Model.Member;
using BELTETRA.Model.Other;

namespace BELTETRA.Biz.System
{
    /// <summary>
    /// 账号业务服务接口
    /// </summary>
    public interface IUserAccountService
    {
        MemberInfo LoginValidate(ref AccountModel AccountModel);
        bool CheckPassword(string Password);
        bool UpdatePassword(AccountModel accountModel);
        AccountModel GetLoginInfoById(string AccountId);
    }
}
