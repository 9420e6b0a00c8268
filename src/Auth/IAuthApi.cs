using Refit;
using VelraTro.Wechat.Work.Auth.Response;

namespace VelraTro.Wechat.Work.Auth;

/// <summary>
/// 企业微信授权接口
/// </summary>
public interface IAuthApi
{
    /// <summary>
    /// 获取企业access_token
    /// </summary>
    [Get("/cgi-bin/gettoken")]
    Task<TokenResponse> GetCorpTokenAsync([AliasAs("corpid")] string corpId, [AliasAs("corpsecret")] string corpSecret, CancellationToken cancellationToken = default);

    /// <summary>
    /// 查询应用可见范围
    /// </summary>
    [Post("/cgi-bin/agent/get_permissions")]
    Task<PermissionsResponse> QueryAppPermissionsAsync([AliasAs("access_token")] string accessToken, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取应用管理员列表
    /// </summary>
    [Post("/cgi-bin/agent/get_admin_list")]
    Task<AdminListResponse> GetApplicationAdminsAsync([AliasAs("access_token")] string accessToken, CancellationToken cancellationToken = default);
}
