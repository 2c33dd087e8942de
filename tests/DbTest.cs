/*
 * Gives each test instance its own temporary SQLite file, opened through a new DataContext on each
 * call, and deletes the file on Dispose.
 */
using System;
using System.IO;
using BELTETRA.Persistence;

namespace BELTETRA.Tests
{
    /// <summary>
    /// A SQLite file for each test
    /// </summary>
    public abstract class DbTest : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        protected DataContext Open()
        {
            // Pooling=False means no pooled connection keeps the file open, so Dispose can delete
            // it.
            return new DataContext("Data Source=" + _path + ";Pooling=False");
        }

        public void Dispose()
        {
            File.Delete(_path);
        }
    }
}
