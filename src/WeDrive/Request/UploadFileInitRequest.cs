/*
 * Describes an upload in blocks into the inherited spaceid and fatherid, with the file name, total
 * size and one digest string per block. UploadFilePartRequest and UploadFileFinishRequest then
 * carry the upload_key that UploadFileInitResponse holds; Size is a long so large totals fit.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class UploadFileInitRequest : BaseFileRequest
    {
        [JsonPropertyName("selected_ticket")]
        [JsonProperty("selected_ticket")]
        public virtual string SelectedTicket { get; set; }

        [JsonPropertyName("file_name")]
        [JsonProperty("file_name")]
        public virtual string FileName { get; set; }

        [JsonPropertyName("size")]
        [JsonProperty("size")]
        public virtual long Size { get; set; }

        [JsonPropertyName("block_sha")]
        [JsonProperty("block_sha")]
        public virtual IEnumerable<string> BlockSha { get; set; }

        [JsonPropertyName("skip_push_card")]
        [JsonProperty("skip_push_card")]
        public virtual bool SkipPushCard { get; set; }
    }
}
