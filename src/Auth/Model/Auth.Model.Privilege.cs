using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// 权限信息
/// </summary>
public class Privilege
{
    /// <summary>
    /// 授权方安装的应用可见范围 部门列表
    /// </summary>
    [JsonPropertyName("allow_party")]
    [JsonProperty("allow_party")]
    public virtual IEnumerable<long> AllowParty { get; set; }

    /// <summary>
    /// 授权方安装的应用可见范围 标签列表
    /// </summary>
    [JsonPropertyName("allow_tag")]
    [JsonProperty("allow_tag")]
    public virtual IEnumerable<long> AllowTag { get; set; }

    /// <summary>
    /// 授权方安装的应用可见范围 成员列表（企业微信ID）
    /// </summary>
    [JsonPropertyName("allow_user")]
    [JsonProperty("allow_user")]
    public virtual IEnumerable<string> AllowUser { get; set; }

    /// <summary>
    /// 授权方安装的应用可见范围 额外通讯录 部门列表
    /// </summary>
    [JsonPropertyName("extra_party")]
    [JsonProperty("extra_party")]
    public virtual IEnumerable<long> ExtraParty { get; set; }

    /// <summary>
    /// 授权方安装的应用可见范围 额外通讯录 成员列表（企业微信ID）
    /// </summary>
    [JsonPropertyName("extra_user")]
    [JsonProperty("extra_user")]
    public virtual IEnumerable<string> ExtraUser { get; set; }

    /// <summary>
    /// 授权方安装的应用可见范围 额外通讯录 标签列表
    /// </summary>
    [JsonPropertyName("extra_tag")]
    [JsonProperty("extra_tag")]
    public virtual IEnumerable<long> ExtraTag { get; set; }

    /// <summary>
    /// 权限等级。1:通讯录基本信息只读，2:通讯录全部信息只读，3:通讯录全部信息读写
    /// </summary>
    [JsonPropertyName("level")]
    [JsonProperty("level")]
    public virtual PrivilegeLevel Level { get; set; }
}
