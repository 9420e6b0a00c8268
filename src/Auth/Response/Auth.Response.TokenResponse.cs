using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取企业的corp access_token
/// </summary>
public class TokenResponse : BaseResponse
{
    /// <summary>
    /// 企业access_token，最长为512字节，仅通讯录应用拥有该字段。
    /// </summary>
    [JsonPropertyName("access_token")]
    [JsonProperty("access_token")]
    public virtual string AccessToken { get; set; }

    /// <summary>
    /// access_token有效期
    /// </summary>
    [JsonPropertyName("expires_in")]
    [JsonProperty("expires_in")]
    public virtual int ExpiresIn { get; set; }
}
