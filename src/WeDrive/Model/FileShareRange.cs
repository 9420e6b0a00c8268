/*
 * Internal and external sharing, each as an enable flag with an int auth level, read from
 * FilePermissionResponse.ShareRange. The ints are raw values with no range check, and all four
 * fields are always written.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class FileShareRange
    {
        [JsonPropertyName("enable_corp_internal")]
        [JsonProperty("enable_corp_internal")]
        public virtual bool EnableCorpInternal { get; set; }

        [JsonPropertyName("corp_internal_auth")]
        [JsonProperty("corp_internal_auth")]
        public virtual int CorpInternalAuth { get; set; }

        [JsonPropertyName("enable_corp_external")]
        [JsonProperty("enable_corp_external")]
        public virtual bool EnableCorpExternal { get; set; }

        [JsonPropertyName("corp_external_auth")]
        [JsonProperty("corp_external_auth")]
        public virtual int CorpExternalAuth { get; set; }
    }
}
