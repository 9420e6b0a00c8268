using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.WeDrive.Model;

/// <summary>
/// 安全设定
/// </summary>
public class SecureSetting
{
    /// <summary>
    /// 是否开启文件水印（false：关闭，true：开启）
    /// </summary>
    [JsonPropertyName("enable_watermark")]
    [JsonProperty("enable_watermark")]
    public bool EnableWatermark { get; set; }

    /// <summary>
    /// 仅允许空间创建者和管理员添加、移除成员（false：关闭，true：开启）
    /// </summary>
    [JsonPropertyName("add_member_only_admin")]
    [JsonProperty("add_member_only_admin")]
    public bool AddMemberOnlyAdmin { get; set; }

    /// <summary>
    /// 是否开启邀请链接分享（false：关闭，true：开启）
    /// </summary>
    [JsonPropertyName("enable_share_url")]
    [JsonProperty("enable_share_url")]
    public bool EnableShareUrl { get; set; }

    /// <summary>
    /// 通过邀请链接分享企业内成员添加，是否需要管理员审核确认（false：需要审核，true：无需审核，只有enable_share_url为true时才会生效）
    /// </summary>
    [JsonPropertyName("share_url_no_approve")]
    [JsonProperty("share_url_no_approve")]
    public bool ShareUrlNoApprove { get; set; }

    /// <summary>
    /// 企业内成员通过邀请链接分享时的默认权限（1：可下载，2：仅预览，3：不可下载，4：不可预览，只有share_url_no_approve为true时才会生效）
    /// </summary>
    [JsonPropertyName("share_url_no_approve_default_auth")]
    [JsonProperty("share_url_no_approve_default_auth")]
    public int ShareUrlNoApproveDefaultAuth { get; set; }

    /// <summary>
    /// 是否开启外部联系人通过文件链接分享（false：关闭，true：开启）
    /// </summary>
    [JsonPropertyName("enable_share_external")]
    [JsonProperty("enable_share_external")]
    public bool EnableShareExternal { get; set; }

    /// <summary>
    /// 企业内成员分享的链接是否仅管理员可用（false：所有分享链接（包含外部成员分享）均可管理，true：企业成员分享的链接加入空间仅可由空间创建者和管理员管理）
    /// </summary>
    [JsonPropertyName("enable_share_external_admin")]
    [JsonProperty("enable_share_external_admin")]
    public bool EnableShareExternalAdmin { get; set; }

    /// <summary>
    /// 是否允许空间成员邀请外部联系人加入空间（false：不允许，true：允许，enable_share_external为true时才有意义）
    /// </summary>
    [JsonPropertyName("enable_space_add_external_member")]
    [JsonProperty("enable_space_add_external_member")]
    public bool EnableSpaceAddExternalMember { get; set; }

    /// <summary>
    /// 邀请外部联系人加入空间不允许空间创建者和管理员同意（enable_space_add_external_member=true时，该项true有意义）
    /// </summary>
    [JsonPropertyName("enable_space_add_external_member_admin")]
    [JsonProperty("enable_space_add_external_member_admin")]
    public bool EnableSpaceAddExternalMemberAdmin { get; set; }

    /// <summary>
    /// 是否开启企业机密模式（文件有新版本支持开启关闭，空间不支持），false：关闭，true：开启
    /// </summary>
    [JsonPropertyName("enable_confidential_mode")]
    [JsonProperty("enable_confidential_mode")]
    public bool EnableConfidentialMode { get; set; }

    /// <summary>
    /// 空间默认企业内成员共享范围（1：企业内关联该空间的成员，3：企业内所有的成员），外部成员有单独配置项，只有enterprise_create_file_only_admin=1时才会返回该字段
    /// </summary>
    [JsonPropertyName("default_file_scope")]
    [JsonProperty("default_file_scope")]
    public int DefaultFileScope { get; set; }

    /// <summary>
    /// 企业仅允许在此空间拥有新建权限的用户创建文档
    /// </summary>
    [JsonPropertyName("create_file_only_admin")]
    [JsonProperty("create_file_only_admin")]
    public bool CreateFileOnlyAdmin { get; set; }
}
