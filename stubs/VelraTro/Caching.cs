// 框架替身：代替无法获取的 VelraTro 框架包中的缓存接口与过期方式，并提供一个基于 IMemoryCache 的内存实现。
using Microsoft.Extensions.Caching;
using Microsoft.Extensions.Caching.Memory;

namespace Microsoft.Extensions.Caching
{
    /// <summary>
    /// 缓存接口
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// 读取缓存，不存在或已过期时返回默认值
        /// </summary>
        Task<T> RetrieveAsync<T>(string key, CancellationToken cancellationToken = default);

        /// <summary>
        /// 写入缓存
        /// </summary>
        Task StoreAsync<T>(string key, T value, VelraTro.Caching.ExpirationMode mode, TimeSpan expiration, CancellationToken cancellationToken = default);
    }
}

namespace VelraTro.Caching
{
    /// <summary>
    /// 缓存过期方式
    /// </summary>
    public enum ExpirationMode
    {
        /// <summary>
        /// 绝对过期
        /// </summary>
        Absolute
    }

    /// <summary>
    /// 基于 <see cref="IMemoryCache"/> 的内存缓存
    /// </summary>
    public class InMemoryCache : ICache
    {
        private readonly IMemoryCache _memoryCache;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="memoryCache">内存缓存</param>
        public InMemoryCache(IMemoryCache memoryCache)
        {
            _memoryCache = memoryCache;
        }

        /// <inheritdoc />
        public Task<T> RetrieveAsync<T>(string key, CancellationToken cancellationToken = default)
            => Task.FromResult(_memoryCache.TryGetValue(key, out T value) ? value : default);

        /// <inheritdoc />
        public Task StoreAsync<T>(string key, T value, ExpirationMode mode, TimeSpan expiration, CancellationToken cancellationToken = default)
        {
            if (expiration > TimeSpan.Zero)
                _memoryCache.Set(key, value, DateTimeOffset.UtcNow + expiration);
            return Task.CompletedTask;
        }
    }
}
