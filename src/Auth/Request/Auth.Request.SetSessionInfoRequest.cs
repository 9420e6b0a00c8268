using System.Text.Json.Serialization;
using VelraTro.Wechat.Work.Auth.Model;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Request;

/// <summary>
/// 设置授权配置
/// </summary>
public class SetSessionInfoRequest
{
    /// <summary>
    /// 用于拉起第三方应用授权页的预授权码
    /// </summary>
    [JsonPropertyName("pre_auth_code")]
    [JsonProperty("pre_auth_code")]
    public string PreAuthCode { get; set; }

    /// <summary>
    /// 设置授权配置参数
    /// </summary>
    [JsonPropertyName("session_info")]
    [JsonProperty("session_info")]
    public SessionInfo SessionInfo { get; set; }
}
