/*
 * Carries a member account's id, login name, password and member id to and from the account
 * service.
 */
namespace BELTETRA.Model.Member
{
    /// <summary>
    /// 账号模型
    /// </summary>
    public class AccountModel
    {
        public string AccountId { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
        public string MemberId { get; set; }
    }
}
