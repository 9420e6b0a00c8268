/*
 * Client contract that extends the shared HTTP client interface with asynchronous, cancellable
 * access-token retrieval, returned as a string.
 */
using System.Threading;
using System.Threading.Tasks;
using VelraTro.Model;

namespace VelraTro.Wechat.Work;

public interface IWechatWorkClient : Http.Client.IClient, IScoped, IDependency
{
    /// <summary>
    /// 获取调用凭证
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<string> GetAccessTokenAsync(CancellationToken cancellationToken = default);
}
