using System;

namespace BELTETRA.Model.System
{
    /// <summary>
    /// 登录模型: the login's fields and its employee's
    /// </summary>
    public class LoginModel
    {
        public Guid LoginId { get; set; }
        public string Logincode { get; set; }
        public string Password { get; set; }
        public Guid EmployeeId { get; set; }
        public string Name { get; set; }
    }
}
