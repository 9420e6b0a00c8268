using System.Collections.Generic;
using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取第三方应用凭证
/// </summary>
public class PermissionsResponse : BaseResponse
{
    /// <summary>
    /// 应用的使用权限，应用使用范围。标签、部门和成员数量之和不超过1000个
    /// </summary>
    [JsonPropertyName("app_permissions")]
    [JsonProperty("app_permissions")]
    public virtual IEnumerable<string> AppPermissions { get; set; }
}
