/*
 * Data access contract: queries over T or another entity, lookup by key, staging an add, and
 * saving.
 */
using System.Linq;

namespace BELTETRA.Persistence
{
    /// <summary>
    /// 仓储接口
    /// </summary>
    public interface IRepository<T> where T : class
    {
        IQueryable<T> GetAll();
        IQueryable<TOther> GetAll<TOther>() where TOther : class;
        T GetById(object id);
        void Add(T entity);
        void SubmitChanges();
    }
}
