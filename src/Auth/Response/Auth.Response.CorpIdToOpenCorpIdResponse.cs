using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// corpid转换通用corpid
/// </summary>
public class CorpIdToOpenCorpIdResponse : BaseResponse
{
    /// <summary>
    /// 转化后得到的通用open_corpid
    /// </summary>
    [JsonPropertyName("open_corpid")]
    [JsonProperty("open_corpid")]
    public virtual string OpenCorpId { get; set; }
}
