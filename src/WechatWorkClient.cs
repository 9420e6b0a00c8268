/*
 * Resolves the auth API and the configuration from the service provider when constructed, then
 * supplies access tokens cached per company ID. GetAccessTokenAsync checks the configured company
 * ID and secret, returns a cached token if there is one, and otherwise requests a new token and
 * stores it with an absolute expiry.
 */
using VelraTro.Http.Client;
using VelraTro.Wechat.Work.Auth;
using VelraTro.Wechat.Work.Configuration;
using Microsoft.Extensions.Caching;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTro.Wechat.Work;

/// <summary>
/// <c>VelraTro.Wechat.Work</c> Nuget包入口类
/// </summary>
public class WechatWorkClient : BaseClient, IWechatWorkClient
{
    private readonly ICache _cache;
    private readonly IServiceProvider _serviceProvider;
    private readonly IAuthApi _authApi;
    private readonly IConfiguration _config;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="cache">缓存接口</param>
    /// <param name="serviceProvider">服务提供者</param>
    public WechatWorkClient(ICache cache, IServiceProvider serviceProvider) : base(serviceProvider)
    {
        _cache = cache ?? throw new ArgumentNullException(nameof(cache));
        _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));

        _authApi = _serviceProvider.GetRequiredService<IAuthApi>();
        // GetService may return null, so a missing configuration does not fail here; it fails
        // later in GetAccessTokenAsync with the missing-node exception.
        _config = _serviceProvider.GetService<IConfiguration>();
    }

    /// <summary>
    /// 获取企业访问令牌
    /// </summary>
    /// <returns>企业access_token</returns>
    public virtual async Task<string> GetAccessTokenAsync(CancellationToken cancellationToken = default)
    {
        // 获取配置
        var options =
            _config?.Get<WechatWorkConfiguration>()?.WechatWork ??
            throw new ArgumentNullException("options", "缺失企业微信配置节点");

        // Configuration is bound again on every call, so changed settings take effect on the next
        // token request.
        if (string.IsNullOrWhiteSpace(options.CorpId))
            throw new ArgumentNullException(nameof(options.CorpId), "企业ID未配置");

        if (string.IsNullOrWhiteSpace(options.CorpSecret))
            throw new ArgumentNullException(nameof(options.CorpSecret), "应用凭证密钥未配置");

        // 尝试从缓存获取token
        string cacheKey = string.Format(ThisAssembly.ACCESS_TOKEN_CACHE_KEY_FORMAT, options.CorpId);
        // The key embeds the company ID, for example "WechatWorkAccessToken:ww123", so several
        // companies sharing one cache keep separate tokens.
        string token = await _cache.RetrieveAsync<string>(cacheKey, cancellationToken);

        // An empty or whitespace-only cached value counts as a miss and leads to a new request.
        if (!string.IsNullOrWhiteSpace(token))
            return token;

        // 从微信API获取新的token
        var response = await _authApi.GetCorpTokenAsync(options.CorpId, options.CorpSecret, cancellationToken);

        // 设置缓存，token有效期为7200秒，我们设置稍短一点的时间，避免边界情况
        var ttl = response.ExpiresIn > 300
            ? TimeSpan.FromSeconds(response.ExpiresIn - 300) // 提前5分钟刷新
            : TimeSpan.FromSeconds(response.ExpiresIn);

        // With ExpiresIn 7200 the entry lives 6900 s. At exactly 300 the first branch is not
        // taken, so the TTL stays 300 instead of dropping to zero.
        await _cache.StoreAsync(cacheKey, response.AccessToken, Caching.ExpirationMode.Absolute, ttl, cancellationToken);

        return response.AccessToken;
    }
}
