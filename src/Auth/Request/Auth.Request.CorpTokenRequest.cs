using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Request;

/// <summary>
/// 获取corp access_token
/// </summary>
public class CorpTokenRequest
{
    /// <summary>
    /// 授权方corpid
    /// </summary>
    [JsonPropertyName("auth_corpid")]
    [JsonProperty("auth_corpid")]
    public string AuthCorpid { get; set; }

    /// <summary>
    /// 企业微信永久授权码
    /// </summary>
    [JsonPropertyName("permanent_code")]
    [JsonProperty("permanent_code")]
    public string PermanentCode { get; set; }
}
