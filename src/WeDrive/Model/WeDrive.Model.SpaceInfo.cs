using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.WeDrive.Model;

/// <summary>
/// 空间信息
/// </summary>
public class SpaceInfo
{
    /// <summary>
    /// 空间ID
    /// </summary>
    [JsonPropertyName("spaceid")]
    [JsonProperty("spaceid")]
    public virtual string SpaceId { get; set; }

    /// <summary>
    /// 空间名字
    /// </summary>
    [JsonPropertyName("space_name")]
    [JsonProperty("space_name")]
    public virtual string SpaceName { get; set; }

    /// <summary>
    /// 成员对于空间的权限
    /// </summary>
    [JsonPropertyName("auth_list")]
    [JsonProperty("auth_list")]
    public virtual AuthList AuthList { get; set; }

    /// <summary>
    /// 空间子类型，private：个人空间，corp：企业空间，share：共享空间
    /// </summary>
    [JsonPropertyName("space_sub_type")]
    [JsonProperty("space_sub_type")]
    public virtual int SpaceSubType { get; set; }
}
