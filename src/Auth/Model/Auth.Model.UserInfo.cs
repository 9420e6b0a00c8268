using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// 授权管理员信息，成员授权模式下返回该项
/// </summary>
public class UserInfo
{
    /// <summary>
    /// 授权管理员的userId。授权方法人管理员扫码为法人userId。授权方非法人管理员扫码为管理员create_user_id。
    /// </summary>
    [JsonPropertyName("userid")]
    [JsonProperty("userid")]
    public virtual string UserId { get; set; }

    /// <summary>
    /// 企微授权成员的open_userid
    /// </summary>
    [JsonPropertyName("open_userid")]
    [JsonProperty("open_userid")]
    public virtual string OpenUserId { get; set; }

    /// <summary>
    /// 授权管理员的姓名
    /// </summary>
    [JsonPropertyName("name")]
    [JsonProperty("name")]
    public virtual string Name { get; set; }

    /// <summary>
    /// 授权管理员头像url
    /// </summary>
    [JsonPropertyName("avatar")]
    [JsonProperty("avatar")]
    public virtual string Avatar { get; set; }
}
