/*
 * Wraps file entries under the item key; list and move responses nest it as file_list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class FileList
    {
        [JsonPropertyName("item")]
        [JsonProperty("item")]
        public virtual IEnumerable<FileInfo> Item { get; set; }
    }
}
