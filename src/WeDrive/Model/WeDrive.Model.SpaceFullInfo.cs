using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.WeDrive.Model;

/// <summary>
/// 全量空间信息
/// </summary>
public class SpaceFullInfo : SpaceInfo
{
    /// <summary>
    /// 空间的安全设置，执行用户非空间管理员，无权限时不返回。
    /// </summary>
    [JsonPropertyName("secure_setting")]
    [JsonProperty("secure_setting")]
    public SecureSetting SecureSetting { get; set; }
}
