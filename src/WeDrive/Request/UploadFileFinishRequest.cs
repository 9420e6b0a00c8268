/*
 * Carries only upload_key, the same key UploadFileInitResponse and UploadFilePartRequest use.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class UploadFileFinishRequest
    {
        [JsonPropertyName("upload_key")]
        [JsonProperty("upload_key")]
        public virtual string UploadKey { get; set; }
    }
}
