/*
 * Uploads a whole file in one body: name, selected_ticket and the full content as one Base64
 * string, placed by the inherited spaceid and fatherid. UploadFileResponse holds a fileid.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class UploadFileRequest : BaseFileRequest
    {
        [JsonPropertyName("selected_ticket")]
        [JsonProperty("selected_ticket")]
        public virtual string SelectedTicket { get; set; }

        [JsonPropertyName("file_name")]
        [JsonProperty("file_name")]
        public virtual string FileName { get; set; }

        [JsonPropertyName("file_base64_content")]
        [JsonProperty("file_base64_content")]
        public virtual string FileBase64Content { get; set; }
    }
}
