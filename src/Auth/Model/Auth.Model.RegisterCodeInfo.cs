/*
 * Holds the registration-code result nested in a permanent-code response, binding each property to
 * the same snake_case name for both JSON libraries.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// PermanentCodeResponse holds this under register_code_info and leaves it out of serialized output
/// when null.
/// </summary>
public class RegisterCodeInfo
{
    /// <summary>
    /// 用于跳转注册页的注册码
    /// </summary>
    [JsonPropertyName("register_code")]
    [JsonProperty("register_code")]
    public virtual string RegisterCode { get; set; }

    /// <summary>
    /// 用于获取注册码的模板Id
    /// </summary>
    [JsonPropertyName("template_id")]
    [JsonProperty("template_id")]
    public virtual string TemplateId { get; set; }

    /// <summary>
    /// 若有state参数，则会返回此字段
    /// </summary>
    [JsonPropertyName("state")]
    [JsonProperty("state")]
    public virtual string State { get; set; }
}
