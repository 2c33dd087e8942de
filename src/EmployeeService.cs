/*
 * Looks up employees through the shared repository and returns small models that hold only
 * EmployeeId and Name, found either by id or by exact name.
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
    /// 员工业务层实现
    /// </summary>
    public class EmployeeService : BaseService<EmployeeModel, Employee, Guid>, IEmployeeService
    {
        public EmployeeService(IRepository<Employee> session) : base(session)
        {

        }

        /// <summary>
        /// 根据员工id返回员工信息
        /// </summary>
        /// <param name="id">员工id</param>
        /// <returns>员工信息</returns>
        public EmployeeModel GetEmployeeByID(Guid id)
        {
            // The projection fills just EmployeeId and Name, so the other model members keep their
            // defaults; null is returned when no employee has the id.
            return _session.GetAll<Employee>()
                           .Where(a => a.EmployeeId == id)
                           .Select(a => new EmployeeModel
                           {
                               EmployeeId = a.EmployeeId,
                               Name = a.Name
                           }).SingleOrDefault();
        }

        /// <summary>
        ///根据员工名称返回员工信息
        /// </summary>
        /// <param name="name">员工Name</param>
        /// <returns>员工信息</returns>
        public EmployeeModel GetEmployeeByName(string name)
        {
            // SingleOrDefault throws when more than one employee shares the name.
            return _session.GetAll<Employee>().Where(a => a.Name == name).Select(a => new EmployeeModel { EmployeeId = a.EmployeeId, Name = a.Name }).SingleOrDefault();
        }


    }
}
