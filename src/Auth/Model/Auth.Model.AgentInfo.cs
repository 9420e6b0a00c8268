using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// 代理信息
/// </summary>
public class AgentInfo
{
    /// <summary>
    /// 授权方应用id
    /// </summary>
    [JsonPropertyName("agentid")]
    [JsonProperty("agentid")]
    public virtual long AgentId { get; set; }

    /// <summary>
    /// 应用名称
    /// </summary>
    [JsonPropertyName("name")]
    [JsonProperty("name")]
    public virtual string Name { get; set; }

    /// <summary>
    /// 方形头像url
    /// </summary>
    [JsonPropertyName("square_logo_url")]
    [JsonProperty("square_logo_url")]
    public virtual string SquareLogoUrl { get; set; }

    /// <summary>
    /// 圆形头像url（企业微信2.7.0及以上版本支持）
    /// </summary>
    [JsonPropertyName("round_logo_url")]
    [JsonProperty("round_logo_url")]
    public virtual string RoundLogoUrl { get; set; }


    /// <summary>
    /// 应用id
    /// </summary>
    [JsonPropertyName("appid")]
    [JsonProperty("appid")]
    public virtual long AppId { get; set; }

    /// <summary>
    /// 授权模式，0为管理员授权；1为成员授权，当使用成员授权时，可以到回调中的auth_user_info中获取成员信息来判断授权安装的成员身份，成员授权安装开启可能导致第三方授权应用被非管理员随意安装
    /// </summary>
    [JsonPropertyName("auth_mode")]
    [JsonProperty("auth_mode", NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public virtual AuthMode? AuthMode { get; set; }

    /// <summary>
    /// 是否为个性化应用（企业微信2.9.2及以上版本支持）
    /// </summary>
    [JsonPropertyName("is_customized_app")]
    [JsonProperty("is_customized_app", NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public virtual bool? IsCustomizedApp { get; set; }

    /// <summary>
    /// 授权的应用可见范围
    /// </summary>
    [JsonPropertyName("privilege")]
    [JsonProperty("privilege", NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public virtual Privilege Privilege { get; set; }

    /// <summary>
    /// 共享企业的信息
    /// </summary>
    [JsonPropertyName("shared_from")]
    [JsonProperty("shared_from", NullValueHandling = NullValueHandling.Ignore)]
    public virtual SharedFrom SharedFrom { get; set; }
}

/// <summary>
/// 授权信息
/// </summary>
public class AuthInfo
{
    /// <summary>
    /// 授权的应用信息，注意是一个数组，但仅旧的多应用套件授权时会返回多个agent，对新的单应用授权，永远只返回一个agent
    /// </summary>
    [JsonPropertyName("agent")]
    [JsonProperty("agent")]
    public virtual IEnumerable<AgentInfo> Agent { get; set; }

    /// <summary>
    /// 获取主应用信息
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public AgentInfo PrimaryAgent => Agent?.FirstOrDefault();
}
