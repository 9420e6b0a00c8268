using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// 企业信息
/// </summary>
public class SimpleCorpInfo
{
    /// <summary>
    /// 授权方企业微信id
    /// </summary>
    [JsonPropertyName("corpid")]
    [JsonProperty("corpid")]
    public virtual string CorpId { get; set; }

    /// <summary>
    /// 授权方企业微信名称
    /// </summary>
    [JsonPropertyName("corp_name")]
    [JsonProperty("corp_name")]
    public virtual string CorpName { get; set; }

    /// <summary>
    /// 概述
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public string Summary => CorpName + " (" + CorpId + ")";
}
