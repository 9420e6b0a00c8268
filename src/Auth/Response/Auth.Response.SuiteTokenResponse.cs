using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取第三方应用凭证
/// </summary>
public class SuiteTokenResponse : BaseResponse
{
    /// <summary>
    /// 第三方应用的凭证，最长为512字节
    /// </summary>
    [JsonPropertyName("suite_access_token")]
    [JsonProperty("suite_access_token")]
    public string SuiteAccessToken { get; set; }

    /// <summary>
    /// 有效期，单位：秒
    /// </summary>
    [JsonPropertyName("expires_in")]
    [JsonProperty("expires_in")]
    public int ExpiresIn { get; set; }
}
