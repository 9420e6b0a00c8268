/*
 * Carries fileid and selected_ticket as plain strings; with no ignore rule, whichever is unset is
 * written as JSON null.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class DownloadFileRequest
    {
        [JsonPropertyName("fileid")]
        [JsonProperty("fileid")]
        public virtual string FileId { get; set; }

        [JsonPropertyName("selected_ticket")]
        [JsonProperty("selected_ticket")]
        public virtual string SelectedTicket { get; set; }
    }
}
