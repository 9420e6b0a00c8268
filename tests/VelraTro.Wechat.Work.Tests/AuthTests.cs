using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Caching;
using VelraTro.Caching;
using VelraTro.Wechat.Work.Auth.Model;

namespace VelraTro.Wechat.Work.Tests;

public class AuthTests(StandInServer server) : IClassFixture<StandInServer>
{
    [Fact]
    public async Task GetAccessTokenAsync_issues_a_token_and_caches_it_under_the_corp_id()
    {
        // A fresh cache starts empty, so the token must come from the server and be written
        // through StoreAsync.
        var cache = new RecordingCache();
        var token = await StandInServer.CreateWechatWorkClient(server, cache).GetAccessTokenAsync();

        Assert.False(string.IsNullOrWhiteSpace(token));
        // The cache key is "WechatWorkAccessToken:" followed by the configured CorpId, so a CorpId
        // of "ww1" gives "WechatWorkAccessToken:ww1".
        Assert.Equal(token, cache.Values["WechatWorkAccessToken:" + server.Corp["CorpId"]]);
    }

    [Fact]
    public async Task QueryAppPermissionsAsync_returns_the_app_permissions()
    {
        var response = await server.Client.QueryAppPermissionsAsync();

        Assert.Equal(0, response.ErrCode);
        Assert.Equal(server.Corp.GetSection("AppPermissions").GetChildren().Select(p => p.Value), response.AppPermissions);
    }

    [Fact]
    public async Task GetApplicationAdminsAsync_returns_the_admins()
    {
        var response = await server.Client.GetApplicationAdminsAsync();

        Assert.Equal(0, response.ErrCode);
        // Each admin is flattened to "userid:AuthType", so both the order and the auth type of
        // every admin are checked.
        Assert.Equal(["zhangsan:View", "lisi:ViewAndSendMessage"], response.Admin.Select(a => a.UserId + ":" + a.AuthType));
    }

    [Fact]
    public async Task A_second_call_reuses_the_cached_token()
    {
        // Without a cache argument the client gets the default InMemoryCache, so the second call
        // can only match the first if it was served from that cache.
        var client = StandInServer.CreateWechatWorkClient(server);

        Assert.Equal(await client.GetAccessTokenAsync(), await client.GetAccessTokenAsync());
    }

    [Fact]
    public async Task A_blank_cached_token_counts_as_a_miss()
    {
        var cache = new RecordingCache();
        // A whitespace-only token is seeded under the real key; returning it as a hit would store
        // nothing, so exactly one recorded expiration shows a new token was fetched and stored.
        cache.Values["WechatWorkAccessToken:" + server.Corp["CorpId"]] = " ";

        var token = await StandInServer.CreateWechatWorkClient(server, cache).GetAccessTokenAsync();

        Assert.False(string.IsNullOrWhiteSpace(token));
        Assert.Single(cache.Expirations);
    }

    /// <summary>
    /// 301 seconds is stored as 1 (301 minus the 300-second margin) while 300 is kept whole, so the
    /// margin is only taken off lifetimes above 300.
    /// </summary>
    [Theory]
    [InlineData(301, 1)]
    [InlineData(300, 300)]
    public async Task The_token_expires_five_minutes_early_only_when_it_lives_longer(int expiresIn, int expected)
    {
        using var shortLived = server.WithWebHostBuilder(host => host.UseSetting("Corp:TokenExpiresIn", expiresIn.ToString()));
        var cache = new RecordingCache();

        await StandInServer.CreateWechatWorkClient(shortLived, cache).GetAccessTokenAsync();

        Assert.Equal(TimeSpan.FromSeconds(expected), Assert.Single(cache.Expirations));
    }

    /// <summary>
    /// With no settings at all the error names "options"; with one setting present, it names
    /// whichever of CorpId or CorpSecret is missing.
    /// </summary>
    [Theory]
    [InlineData(null, null, "options")]
    [InlineData(null, "secret", "CorpId")]
    [InlineData("ww1", null, "CorpSecret")]
    public async Task Missing_settings_throw_before_any_request(string corpId, string corpSecret, string paramName)
    {
        var settings = new Dictionary<string, string>();
        if (corpId != null) settings["WechatWork:CorpId"] = corpId;
        if (corpSecret != null) settings["WechatWork:CorpSecret"] = corpSecret;
        var cache = new RecordingCache();

        var error = await Assert.ThrowsAsync<ArgumentNullException>(() => StandInServer.CreateWechatWorkClient(server, cache, settings).GetAccessTokenAsync());

        Assert.Equal(paramName, error.ParamName);
        // No recorded expirations means nothing reached the cache before the exception.
        Assert.Empty(cache.Expirations);
    }

    [Fact]
    public async Task A_wrong_secret_gets_no_token_and_the_next_call_reports_the_servers_error()
    {
        var client = StandInServer.CreateWechatWorkClient(server, settings: new() { ["WechatWork:CorpId"] = server.Corp["CorpId"], ["WechatWork:CorpSecret"] = "wrong" });

        // A rejected secret yields a null token rather than an exception, and the following API
        // call still goes out and passes back the server's nonzero ErrCode.
        Assert.Null(await client.GetAccessTokenAsync());
        Assert.NotEqual(0, (await client.QueryAppPermissionsAsync()).ErrCode);
    }

    /// <summary>
    /// 记录写入的过期时间的缓存
    /// </summary>
    private class RecordingCache : ICache
    {
        /// <summary>
        /// Keyed by the full cache key, so tests can seed values or read back what the client
        /// stored.
        /// </summary>
        public Dictionary<string, object> Values { get; } = [];
        /// <summary>
        /// One entry per StoreAsync call, in call order, so its count equals the number of stores.
        /// </summary>
        public List<TimeSpan> Expirations { get; } = [];

        /// <summary>
        /// A missing key gives default(T), which is null for a string token and is read as a miss.
        /// </summary>
        public Task<T> RetrieveAsync<T>(string key, CancellationToken cancellationToken = default)
            => Task.FromResult(Values.TryGetValue(key, out var value) ? (T)value : default);

        /// <summary>
        /// The expiration mode is ignored; only the value and the TimeSpan are recorded.
        /// </summary>
        public Task StoreAsync<T>(string key, T value, ExpirationMode mode, TimeSpan expiration, CancellationToken cancellationToken = default)
        {
            Values[key] = value;
            Expirations.Add(expiration);
            return Task.CompletedTask;
        }
    }
}
