using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Request;

/// <summary>
/// 获取定制化授权URL
/// </summary>
public class CustomizedAuthUrlRequest
{
    /// <summary>
    /// 用于区分每个企业的唯一标识，状态值，用于企业自行校验session, 长度不超过128个字节
    /// </summary>
    [JsonPropertyName("state")]
    [JsonProperty("state")]
    public string State { get; set; }

    /// <summary>
    /// 授权关系要带上授权套件对应的template_id，可同时设置多个，当授权套件没有设置定制化套装时，可不填template_id
    /// </summary>
    [JsonPropertyName("templateid_list")]
    [JsonProperty("templateid_list")]
    public IEnumerable<string> TemplateIdList { get; set; }
}
