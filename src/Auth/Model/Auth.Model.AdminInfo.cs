/*
 * Models one application administrator, binding its JSON fields userid and auth_type through both
 * System.Text.Json and Newtonsoft.Json attributes.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// Each element of AdminListResponse.Admin deserializes into this type.
/// </summary>
public class AdminInfo
{
    /// <summary>
    /// 管理员UserID。对应管理端的帐号，企业内必须唯一。长度为1~64个字节
    /// </summary>
    [JsonPropertyName("userid")]
    [JsonProperty("userid")]
    public virtual string UserId { get; set; }

    /// <summary>
    /// 应用管理员权限类型。0表示无任何权限，1表示有查看权限，2表示既有查看和发消息权限
    /// </summary>
    [JsonPropertyName("auth_type")]
    [JsonProperty("auth_type")]
    public virtual AdminAuthType AuthType { get; set; }
}
