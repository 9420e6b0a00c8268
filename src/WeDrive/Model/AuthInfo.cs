/*
 * One permission entry naming a user or a department with a type and an auth level; Newtonsoft and
 * System.Text.Json attributes both map the same keys.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class AuthInfo
    {
        [JsonPropertyName("type")]
        [JsonProperty("type")]
        public virtual int Type { get; set; }

        /// <summary>
        /// Omitted from output when null, so an entry without a user sends no userid key.
        /// </summary>
        [JsonPropertyName("userid")]
        [JsonProperty("userid", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public virtual string UserId { get; set; }

        /// <summary>
        /// Omitted when 0 in both serializers; Type and Auth have no such rule and are always
        /// written.
        /// </summary>
        [JsonPropertyName("departmentid")]
        [JsonProperty("departmentid", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public virtual int DepartmentId { get; set; }

        [JsonPropertyName("auth")]
        [JsonProperty("auth")]
        public virtual int Auth { get; set; }
    }
}
