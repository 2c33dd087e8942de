/*
 * Stored employee row, keyed by EmployeeId through EF's naming convention.
 */
using System;

namespace BELTETRA.Persistence
{
    /// <summary>
    /// 员工
    /// </summary>
    public class Employee
    {
        public Guid EmployeeId { get; set; }
        public string Name { get; set; }
    }
}
