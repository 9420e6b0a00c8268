using Microsoft.Extensions.DependencyInjection;
using Refit;
using VelraTro.Wechat.Work.Auth;
using VelraTro.Wechat.Work.WeDrive;

namespace VelraTro.Wechat.Work;

/// <summary>
/// 企业微信服务注册扩展方法
/// </summary>
public static class WechatWorkServiceCollectionExtensions
{
    /// <summary>
    /// 注册企业微信客户端及其接口，宿主需另行提供 IConfiguration 与 ICache
    /// </summary>
    /// <param name="services">服务集合</param>
    /// <param name="baseAddress">企业微信接口地址</param>
    /// <returns>服务集合</returns>
    public static IServiceCollection AddWechatWork(this IServiceCollection services, string baseAddress = ThisAssembly.BASE_ADDRESS)
    {
        services.AddScoped<IWechatWorkClient, WechatWorkClient>();
        services.AddRefitGeneratedClient<IAuthApi>().ConfigureHttpClient(client => client.BaseAddress = new Uri(baseAddress));
        services.AddRefitGeneratedClient<IWeDriveApi>().ConfigureHttpClient(client => client.BaseAddress = new Uri(baseAddress));
        return services;
    }
}
