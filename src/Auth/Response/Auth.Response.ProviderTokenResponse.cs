using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取服务商的token
/// </summary>
public class ProviderTokenResponse : BaseResponse
{
    /// <summary>
    /// 服务商的token，最长为512字节
    /// </summary>
    [JsonPropertyName("provider_access_token")]
    [JsonProperty("provider_access_token")]
    public string ProviderAccessToken { get; set; }

    /// <summary>
    /// token有效期，单位秒
    /// </summary>
    [JsonPropertyName("expires_in")]
    [JsonProperty("expires_in")]
    public int ExpiresIn { get; set; }
}
