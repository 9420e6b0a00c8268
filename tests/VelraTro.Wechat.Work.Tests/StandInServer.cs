using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Caching;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using VelraTro.Caching;

namespace VelraTro.Wechat.Work.Tests;

/// <summary>
/// 在进程内启动企业微信替身服务器，并像示例那样注册客户端
/// </summary>
public class StandInServer : WebApplicationFactory<Program>
{
    /// <summary>
    /// Created on first use of Client and then reused for the lifetime of this fixture, so tests on
    /// the shared client also share its token cache.
    /// </summary>
    private IWechatWorkClient _client;

    /// <summary>
    /// 替身服务器配置的企业
    /// </summary>
    public IConfigurationSection Corp => Services.GetRequiredService<IConfiguration>().GetSection("Corp");

    /// <summary>
    /// 使用正确企业配置的客户端
    /// </summary>
    public IWechatWorkClient Client => _client ??= CreateWechatWorkClient(this);

    /// <summary>
    /// 像示例那样注册并取出客户端：配置、内存缓存（或给定的缓存）与 AddWechatWork，HTTP 请求交给进程内的替身服务器
    /// </summary>
    public static IWechatWorkClient CreateWechatWorkClient(WebApplicationFactory<Program> server, ICache cache = null, Dictionary<string, string> settings = null)
    {
        var corp = server.Services.GetRequiredService<IConfiguration>().GetSection("Corp");
        settings ??= new() { ["WechatWork:CorpId"] = corp["CorpId"], ["WechatWork:CorpSecret"] = corp["CorpSecret"] };
        var services = new ServiceCollection()
            .AddSingleton<IConfiguration>(new ConfigurationBuilder().AddInMemoryCollection(settings).Build())
            .AddMemoryCache()
            .AddWechatWork("http://localhost")
            .ConfigureAll<HttpClientFactoryOptions>(http => http.HttpMessageHandlerBuilderActions.Add(handler => handler.PrimaryHandler = server.Server.CreateHandler()));
        if (cache == null)
            services.AddSingleton<ICache, InMemoryCache>();
        else
            services.AddSingleton(cache);
        // The client is resolved from a new scope of a provider built for this call alone, so each
        // client has its own cache and configuration.
        return services.BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredService<IWechatWorkClient>();
    }
}
