using System.Collections.Generic;
using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.Auth.Model;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取应用的管理员列表
/// </summary>
public class AdminListResponse : BaseResponse
{
    /// <summary>
    /// 管理员列表
    /// （为兼容历史数据，控制台上标识为所有者的管理员，将继续拥有「通讯录」、「应用管理」、「权限管理」权限）
    /// </summary>
    [JsonPropertyName("admin")]
    [JsonProperty("admin")]
    public virtual IEnumerable<AdminInfo> Admin { get; set; }
}
