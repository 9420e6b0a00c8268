using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Request;

/// <summary>
/// corpid转换为open_corpid
/// </summary>
public class CorpIdToOpenCorpIdRequest
{
    /// <summary>
    /// 企业ID
    /// </summary>
    [JsonPropertyName("corpid")]
    [JsonProperty("corpid")]
    public string CorpId { get; set; }
}
