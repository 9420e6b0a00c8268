// 框架替身：代替无法获取的 VelraTro 框架包中的 Http 客户端接口与基类。
using Microsoft.Extensions.DependencyInjection;

namespace VelraTro.Http.Client;

/// <summary>
/// 客户端接口
/// </summary>
public interface IClient
{
    /// <summary>
    /// 获取必需的服务
    /// </summary>
    /// <typeparam name="T">服务类型</typeparam>
    /// <returns>服务实例</returns>
    T GetRequiredService<T>();
}

/// <summary>
/// 客户端基类，通过服务提供者解析服务
/// </summary>
public abstract class BaseClient : IClient
{
    private readonly IServiceProvider _serviceProvider;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="serviceProvider">服务提供者</param>
    protected BaseClient(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    /// <inheritdoc />
    public T GetRequiredService<T>() => _serviceProvider.GetRequiredService<T>();
}
