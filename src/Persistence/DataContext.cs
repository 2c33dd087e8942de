/*
 * EF Core context over the SQLite database named in the connection string, with one set for each
 * stored entity type.
 */
using Microsoft.EntityFrameworkCore;

namespace BELTETRA.Persistence
{
    /// <summary>
    /// 数据库上下文: the SQLite database, its schema made from the entities
    /// </summary>
    public class DataContext : DbContext
    {
        private readonly string _connectionString;

        public DataContext(string connectionString)
        {
            // The string must be stored before EnsureCreated, because that call makes the context
            // configure itself through OnConfiguring, which reads it. EnsureCreated builds the
            // schema only when the database does not exist yet.
            _connectionString = connectionString;
            Database.EnsureCreated();
        }

        public DbSet<Sys_Dictionary> Sys_Dictionary { get; set; }
        public DbSet<Employee> Employee { get; set; }
        public DbSet<Login> Login { get; set; }
        public DbSet<Mem_Account> Mem_Account { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(_connectionString);
        }
    }
}
