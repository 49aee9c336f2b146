using System;

namespace PSX.NET.MSFS.Shared
{
    /// <summary>
    /// A simple cache with an expiry for cacheable models - shorter serialization considering some models are fairly large
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ModelCache<T>
    {
        /// <summary>
        /// Local time is used here; LastUpdate compares only with DateTime.Now.
        /// </summary>
        private DateTime lastUpdate = DateTime.MinValue;
        private bool cacheSet = false;

        public T Model { get; internal set; } = default(T);
        public DateTime LastUpdate { get => lastUpdate; }

        public bool CacheSet { get => cacheSet; }

        public void Update(T model)
        {
            this.Model = model;
            lastUpdate = DateTime.Now;
            cacheSet = true;
        }

        /// <summary>
        /// True once more than the given milliseconds have passed since the last Update. It is also
        /// true before any Update, because lastUpdate starts at MinValue.
        /// </summary>
        public bool OlderThan(int millisecond)
        {
            return lastUpdate.AddMilliseconds(millisecond) < DateTime.Now;
        }
    }
}
