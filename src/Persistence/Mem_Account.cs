/*
 * Stored member account. AccountId needs [Key] because its name fits no EF key convention; the
 * tests log in with each of LoginName, LoginEmail and LoginMobile.
 */
using System.ComponentModel.DataAnnotations;

namespace BELTETRA.Persistence
{
    /// <summary>
    /// 会员账号
    /// </summary>
    public class Mem_Account
    {
        [Key]
        public string AccountId { get; set; }
        public string LoginName { get; set; }
        public string LoginEmail { get; set; }
        public string LoginMobile { get; set; }
        public string Password { get; set; }
        public string MemberId { get; set; }
    }
}
