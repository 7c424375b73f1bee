/*
 * Gives the whole process one shared reader-writer lock over the database, handed out as
 * disposable guards, so a using block takes the lock and releases it on leaving. Readers may hold
 * it together, while a writer waits for them and then excludes everyone else.
 */
using System;
using System.Threading;

namespace Fentevo.Application.Managers
{
    public static class LockManager
    {
        public static readonly DatabaseLock Locker = new DatabaseLock();
    }

    /// <summary>
    /// One reader-writer lock over the database; a thread may take it again inside itself.
    /// </summary>
    public class DatabaseLock
    {
        /// <summary>
        /// Because recursion is supported, a thread already holding the lock can enter it again.
        /// Each entry needs its own Dispose.
        /// </summary>
        private readonly ReaderWriterLockSlim rwLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public IDisposable ReadLock()
        {
            rwLock.EnterReadLock();
            return new Releaser(rwLock.ExitReadLock);
        }

        public IDisposable WriteLock()
        {
            rwLock.EnterWriteLock();
            return new Releaser(rwLock.ExitWriteLock);
        }

        private class Releaser : IDisposable
        {
            private readonly Action release;

            public Releaser(Action release)
            {
                this.release = release;
            }

            public void Dispose()
            {
                release();
            }
        }
    }
}
