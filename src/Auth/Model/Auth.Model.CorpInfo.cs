using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// 授权方企业信息
/// </summary>
public class CorpInfo : SimpleCorpInfo
{
    /// <summary>
    /// 授权方企业微信类型，认证号：verified, 注册号：unverified
    /// </summary>
    [JsonPropertyName("corp_type")]
    [JsonProperty("corp_type")]
    public virtual string CorpType { get; set; }

    /// <summary>
    /// 授权方企业方形头像
    /// </summary>
    [JsonPropertyName("corp_square_logo_url")]
    [JsonProperty("corp_square_logo_url")]
    public virtual string CorpSquareLogoUrl { get; set; }

    /// <summary>
    /// 授权方企业用户规模
    /// </summary>
    [JsonPropertyName("corp_user_max")]
    [JsonProperty("corp_user_max")]
    public virtual int CorpUserMax { get; set; }

    /// <summary>
    /// 授权方企业的主体名称(仅认证或验证过的企业有)
    /// </summary>
    [JsonPropertyName("corp_full_name")]
    [JsonProperty("corp_full_name")]
    public virtual string CorpFullName { get; set; }

    /// <summary>
    /// 认证主体类型，政府以及事业单位的事业法人:gov,其他组织:other,企业:enterprise
    /// </summary>
    [JsonPropertyName("subject_type")]
    [JsonProperty("subject_type")]
    public virtual SubjectType SubjectType { get; set; }

    /// <summary>
    /// 认证到期时间
    /// </summary>
    [JsonPropertyName("verified_end_time")]
    [JsonProperty("verified_end_time")]
    public virtual long VerifiedEndTime { get; set; }

    /// <summary>
    /// 授权方企业规模,如：1-50人
    /// </summary>
    [JsonPropertyName("corp_scale")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonProperty("corp_scale", NullValueHandling = NullValueHandling.Ignore)]
    public virtual string CorpScale { get; set; }

    /// <summary>
    /// 企业所属行业,例如，IT服务
    /// </summary>
    [JsonPropertyName("corp_industry")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonProperty("corp_industry", NullValueHandling = NullValueHandling.Ignore)]
    public virtual string CorpIndustry { get; set; }

    /// <summary>
    /// 企业所属子行业,例如，计算机硬件
    /// </summary>
    [JsonPropertyName("corp_sub_industry")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonProperty("corp_sub_industry", NullValueHandling = NullValueHandling.Ignore)]
    public virtual string CorpSubIndustry { get; set; }

    /// <summary>
    /// 企业简称信息
    /// </summary>
    [JsonPropertyName("corp_ex_name")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonProperty("corp_ex_name", NullValueHandling = NullValueHandling.Ignore)]
    public virtual CorpExName CorpExName { get; set; }
}
