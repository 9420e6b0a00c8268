using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Request;

/// <summary>
/// 获取服务商的token
/// </summary>
public class ProviderTokenRequest
{
    /// <summary>
    /// 服务商的corpid
    /// </summary>
    [JsonPropertyName("corpid")]
    [JsonProperty("corpid")]
    public string CorpId { get; set; }

    /// <summary>
    /// 服务商的secret，在服务商管理后台可见
    /// </summary>
    [JsonPropertyName("provider_secret")]
    [JsonProperty("provider_secret")]
    public string ProviderSecret { get; set; }
}
