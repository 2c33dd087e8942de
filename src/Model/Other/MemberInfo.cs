namespace BELTETRA.Model.Other
{
    /// <summary>
    /// 会员登录结果: State 0 success, 1 failed
    /// </summary>
    public class MemberInfo
    {
        public string AccountId { get; set; }
        public string LoginName { get; set; }
        public string memberId { get; set; }
        public int State { get; set; }
    }
}
