/*
 * Authorization settings sent with a pre-auth code: the app IDs to authorize and an authorization
 * type, named alike for both JSON libraries.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// SetSessionInfoRequest nests this under session_info.
/// </summary>
public class SessionInfo
{
    /// <summary>
    /// 应用列表，包含应用app_id的一维整型数组
    /// </summary>
    [JsonPropertyName("appid")]
    [JsonProperty("appid")]
    public IEnumerable<long> AppId { get; set; }

    /// <summary>
    /// 授权类型，0：内部系统；1：测试；2：体验；3：演示
    /// </summary>
    [JsonPropertyName("auth_type")]
    [JsonProperty("auth_type")]
    public SessionAuthType AuthType { get; set; }
}
