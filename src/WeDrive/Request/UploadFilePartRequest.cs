/*
 * Sends one block, identified by upload_key and index, as Base64 text; encoding grows data by 4/3,
 * so a 3-byte chunk becomes 4 characters and 3 MB about 4 MB.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class UploadFilePartRequest
    {
        [JsonPropertyName("upload_key")]
        [JsonProperty("upload_key")]
        public virtual string UploadKey { get; set; }

        [JsonPropertyName("index")]
        [JsonProperty("index")]
        public virtual int Index { get; set; }

        [JsonPropertyName("file_base64_content")]
        [JsonProperty("file_base64_content")]
        public virtual string FileBase64Content { get; set; }
    }
}
