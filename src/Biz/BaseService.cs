/*
 * Holds the repository for one entity type, given to the constructor and kept in _session for
 * subclasses to use.
 */
using BELTETRA.Persistence;

namespace BELTETRA.Biz
{
    /// <summary>
    /// 业务层基类
    /// </summary>
    public abstract class BaseService<TModel, TEntity, TKey> where TEntity : class
    {
        protected IRepository<TEntity> _session;

        protected BaseService(IRepository<TEntity> session)
        {
            _session = session;
        }
    }
}
