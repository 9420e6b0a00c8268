/*
 * Holds permission entries plus quit user ids, and derives counts by entry type from the list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class AuthList
    {
        [JsonPropertyName("auth_info")]
        [JsonProperty("auth_info")]
        public virtual IEnumerable<AuthInfo> AuthInfo { get; set; }

        [JsonPropertyName("quit_userid")]
        [JsonProperty("quit_userid", NullValueHandling = NullValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public virtual IEnumerable<string> QuitUserid { get; set; }

        /// <summary>
        /// Counts entries whose Type is 1, e.g. types 1, 2, 1 give 2; a null list gives 0 instead
        /// of throwing.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public int ActiveMemberCount => AuthInfo?.Count(a => a.Type == 1) ?? 0;

        /// <summary>
        /// Same count for Type 2; the example above gives 1.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public int ActiveDepartmentCount => AuthInfo?.Count(a => a.Type == 2) ?? 0;
    }
}
