/*
 * Handles member login checks and password changes against the Mem_Account repository passed to
 * the base service. Login and password updates both run the plain password through
 * Security.ToEncrypt, so stored and compared passwords share that encrypted form. Lookups query
 * the repository's GetAll, and the password update is written through SubmitChanges.
 */
using System.Linq;
using BELTETRA.Model.Member;
using BELTETRA.Core;
using BELTETRA.Core.Tools;
using BELTETRA.Persistence;
using BELTETRA.Model.Other;

namespace BELTETRA.Biz.System
{
    /// <summary>
    /// 账号业务服务
    /// </summary>
    public class UserAccountService : BELTETRA.Biz.BaseService<AccountModel, Mem_Account, string>, IUserAccountService
    {
        public UserAccountService(IRepository<Mem_Account> session)
            : base(session)
        {
        }

        /// <summary>
        /// 会员登录
        /// </summary>
        /// <param name="AccountModel">账号对象</param>
        /// <returns>如果成功，返回账号信息,否则返回null</returns>
        public MemberInfo LoginValidate(ref AccountModel AccountModel)
        {
            MemberInfo info = new MemberInfo();
            int state = 0;
            var temp = AccountModel;
            // The input is encrypted first so it can be compared directly with the stored Password
            // column.
            string inputPassword = Security.ToEncrypt(AccountModel.Password);

            // The login string matches an account whose password matches and whose login name,
            // email or mobile equals it.
            IQueryable<Mem_Account> accountInfo = _session.GetAll<Mem_Account>() 
                .Where(a => a.Password == inputPassword &&
                    (a.LoginName == temp.LoginName || a.LoginEmail == temp.LoginName || a.LoginMobile == temp.LoginName));
            if (accountInfo.ToList().Count > 0)
            {
                accountInfo.SingleOrDefault().ToMap(temp);
                info.AccountId = temp.AccountId;
                info.LoginName = temp.LoginName;
                info.memberId = temp.MemberId; // 获取会员ID
                state = 0;
            }
            else
            {
                // State 1 marks a failed login and 0 a match; on a match the returned info carries
                // the account ID, login name and member ID.
                state = 1;
            }
        
            info.State = state;
            return info;
        }

        /// <summary>
        /// 验证密码是否正确
        /// </summary>
        public bool CheckPassword(string Password)
        {

            return true;
        }

        /// <summary>
        /// 设置(or更改)账号密码
        /// </summary>
        public bool UpdatePassword(AccountModel accountModel)
        {
            var account = _session.GetById(accountModel.AccountId);
            // Stores the encrypted form, the same form LoginValidate compares against.
            account.Password = Security.ToEncrypt(accountModel.Password);
            _session.SubmitChanges();
            return true;
        }


        /// <summary>
        /// 通过账户Id获取登录所需信息
        /// </summary>
        public AccountModel GetLoginInfoById(string AccountId)
        {
            // Only AccountId is projected, so every other field of the returned model keeps its
            // default; null comes back when no account has that ID.
            AccountModel loginInfo = _session.GetAll<Mem_Account>()
                .Where(a => a.AccountId == AccountId)
                .Select(a => new AccountModel{AccountId = a.AccountId,
                                        }).SingleOrDefault();
            return loginInfo;
        }
    }
}
