/*
 * Sets a file's auth scope and auth level by fileid; both ints lack ignore rules, so an unset one
 * is sent as 0.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class SettingFileRequest
    {
        [JsonPropertyName("fileid")]
        [JsonProperty("fileid")]
        public virtual string FileId { get; set; }

        [JsonPropertyName("auth_scope")]
        [JsonProperty("auth_scope")]
        public virtual int AuthScope { get; set; }

        [JsonPropertyName("auth")]
        [JsonProperty("auth")]
        public virtual int Auth { get; set; }
    }
}
