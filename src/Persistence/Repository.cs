/*
 * Implements IRepository over one DataContext. Queries return that context's set, Find looks up by
 * key, and Add only stages an entity. SubmitChanges saves every pending change in the context, not
 * just those of T.
 */
using System.Linq;

namespace BELTETRA.Persistence
{
    /// <summary>
    /// 仓储实现 over the EF Core context
    /// </summary>
    public class Repository<T> : IRepository<T> where T : class
    {
        private readonly DataContext _context;

        public Repository(DataContext context)
        {
            _context = context;
        }

        public IQueryable<T> GetAll()
        {
            return _context.Set<T>();
        }

        public IQueryable<TOther> GetAll<TOther>() where TOther : class
        {
            return _context.Set<TOther>();
        }

        public T GetById(object id)
        {
            // Find returns an already tracked entity without a query, and null when no row has the
            // key.
            return _context.Set<T>().Find(id);
        }

        public void Add(T entity)
        {
            _context.Set<T>().Add(entity);
        }

        public void SubmitChanges()
        {
            _context.SaveChanges();
        }
    }
}
