using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// 企业简称信息
/// </summary>
public class CorpExName
{
    /// <summary>
    /// 企业简称列表
    /// </summary>
    [JsonPropertyName("name_list")]
    [JsonProperty("name_list")]
    public virtual IEnumerable<string> NameList { get; set; }

    /// <summary>
    /// 是否有企业简称
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public bool HasShortName => NameList?.Any() == true;
}
