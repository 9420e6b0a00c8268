/*
 * Describes one file as the service returns it, used as the items of FileList and as the result of
 * a rename. Each property is virtual and maps one snake_case key for both serializers.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class FileInfo
    {
        [JsonPropertyName("fileid")]
        [JsonProperty("fileid")]
        public virtual string FileId { get; set; }

        [JsonPropertyName("file_name")]
        [JsonProperty("file_name")]
        public virtual string FileName { get; set; }

        [JsonPropertyName("spaceid")]
        [JsonProperty("spaceid")]
        public virtual string SpaceId { get; set; }

        [JsonPropertyName("fatherid")]
        [JsonProperty("fatherid")]
        public virtual string FatherId { get; set; }

        /// <summary>
        /// A long, so values past the int limit of 2,147,483,647 still fit.
        /// </summary>
        [JsonPropertyName("file_size")]
        [JsonProperty("file_size")]
        public virtual long FileSize { get; set; }

        /// <summary>
        /// Raw numeric time as sent under ctime; no conversion to DateTime is done here.
        /// </summary>
        [JsonPropertyName("ctime")]
        [JsonProperty("ctime")]
        public virtual long CreateTime { get; set; }

        [JsonPropertyName("mtime")]
        [JsonProperty("mtime")]
        public virtual long ModifyTime { get; set; }

        [JsonPropertyName("file_type")]
        [JsonProperty("file_type")]
        public virtual int FileType { get; set; }

        [JsonPropertyName("file_status")]
        [JsonProperty("file_status")]
        public virtual int FileStatus { get; set; }

        /// <summary>
        /// Digest strings are kept as given, with no check of length or format.
        /// </summary>
        [JsonPropertyName("sha")]
        [JsonProperty("sha")]
        public virtual string Sha { get; set; }

        [JsonPropertyName("md5")]
        [JsonProperty("md5")]
        public virtual string Md5 { get; set; }

        [JsonPropertyName("url")]
        [JsonProperty("url")]
        public virtual string Url { get; set; }
    }
}
