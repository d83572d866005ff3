/*
 * Lazily creates one shared instance for each T. Double-checked locking means that once the
 * instance exists, later accesses skip the lock.
 */
using System;

namespace Refractometer.Core
{
    public abstract class SingletonBase<T> where T : class, new()
    {
        private static T _instance;

        private static readonly object _lockObject = new object();

        protected SingletonBase()
        {
        }

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lockObject)
                    {
                        if (_instance == null)
                        {
                            _instance = Activator.CreateInstance<T>();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// After Release, the next Instance access builds a fresh object; references already taken
        /// keep the old one.
        /// </summary>
        public static void Release()
        {
            lock (_lockObject)
            {
                _instance = default(T);
            }
        }
    }
}
