using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// 共享企业信息
/// </summary>
public class SharedFrom
{
    /// <summary>
    /// 实际共享方corpId
    /// </summary>
    [JsonPropertyName("corpid")]
    [JsonProperty("corpid")]
    public virtual string CorpId { get; set; }

    /// <summary>
    /// 共享方企业的应用共享方式。wxwork_common：暂不支持使用企业微信固定域名，可共享应用; wxopen_common:支持使用企业微信固定域名，可共享应用
    /// </summary>
    [JsonPropertyName("share_type")]
    [JsonProperty("share_type")]
    public virtual ShareType ShareType { get; set; }
}
