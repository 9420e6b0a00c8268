// 替身：代替企业微信 API 服务器，仅供本地示例与测试使用。状态保存在内存中，
// 请求体按 JSON 节点读取，应答使用接口自己的 snake_case 字段名。
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();
var corp = app.Configuration.GetSection("Corp");
var state = new object();
var tokens = new Dictionary<string, DateTime>();
var spaces = new Dictionary<string, Space>();
var files = new Dictionary<string, StoredFile>();
var uploads = new Dictionary<string, Upload>();
var downloads = new Dictionary<string, (string Value, string FileId)>();

app.MapGet("/cgi-bin/gettoken", (HttpRequest r) =>
{
    if (r.Query["corpid"] != corp["CorpId"] || r.Query["corpsecret"] != corp["CorpSecret"])
        return Error(40001, "invalid credential: corpid or corpsecret is wrong");
    var token = NewId("");
    var expiresIn = corp.GetValue<int>("TokenExpiresIn");
    lock (state) tokens[token] = DateTime.UtcNow.AddSeconds(expiresIn);
    return Results.Json(new JsonObject { ["errcode"] = 0, ["errmsg"] = "ok", ["access_token"] = token, ["expires_in"] = expiresIn });
});

// 下载链接：只有带上 file_download 给出的 cookie 才返回文件内容
app.MapGet("/wedrive/download", (HttpRequest r) =>
{
    lock (state)
        foreach (var (name, value) in r.Cookies)
            if (downloads.TryGetValue(name, out var d) && d.Value == value && d.FileId == r.Query["fileid"] && files.TryGetValue(d.FileId, out var file))
                return Results.Bytes(file.Content, "application/octet-stream");
    return Results.StatusCode(403);
});

var api = app.MapGroup("/cgi-bin").AddEndpointFilter(async (context, next) =>
{
    string token = context.HttpContext.Request.Query["access_token"];
    if (string.IsNullOrEmpty(token))
        return Error(41001, "access_token missing");
    lock (state)
        if (!tokens.TryGetValue(token, out var expiry) || expiry <= DateTime.UtcNow)
            return Error(40014, "invalid access_token");
    return await next(context);
});

Post("agent/get_permissions", (b, r) => new JsonObject
{
    ["app_permissions"] = new JsonArray(corp.GetSection("AppPermissions").GetChildren().Select(p => (JsonNode)p.Value).ToArray())
});

Post("agent/get_admin_list", (b, r) => new JsonObject
{
    ["admin"] = new JsonArray(corp.GetSection("Admins").GetChildren()
        .Select(a => (JsonNode)new JsonObject { ["userid"] = a["userid"], ["auth_type"] = int.Parse(a["auth_type"]) }).ToArray())
});

Post("wedrive/space_create", (b, r) =>
{
    var space = new Space { Id = NewId("s"), Name = Text(b, "space_name"), SubType = Number(b, "space_sub_type") };
    if (b["auth_info"] != null)
        AddMembers(space.Members, b);
    spaces[space.Id] = space;
    return new JsonObject { ["spaceid"] = space.Id };
});

Post("wedrive/space_rename", (b, r) =>
{
    SpaceOf(b).Name = Text(b, "space_name");
    return null;
});

Post("wedrive/space_dismiss", (b, r) =>
{
    var space = SpaceOf(b);
    spaces.Remove(space.Id);
    foreach (var file in files.Values.Where(f => f.SpaceId == space.Id).ToList())
        files.Remove(file.Id);
    return null;
});

Post("wedrive/space_info", (b, r) => new JsonObject { ["space_info"] = SpaceOf(b).ToInfo(false) });

Post("wedrive/new_space_info", (b, r) => new JsonObject { ["space_info"] = SpaceOf(b).ToInfo(true) });

Post("wedrive/space_acl_add", (b, r) =>
{
    AddMembers(SpaceOf(b).Members, b);
    return null;
});

Post("wedrive/space_acl_del", (b, r) =>
{
    RemoveMembers(SpaceOf(b).Members, b);
    return null;
});

Post("wedrive/space_setting", (b, r) =>
{
    var space = SpaceOf(b);
    foreach (var (key, value) in b.Where(p => p.Key != "spaceid"))
        space.Secure[key] = value?.DeepClone();
    return null;
});

Post("wedrive/space_share", (b, r) => new JsonObject { ["space_share_url"] = Origin(r) + "/wedrive/space/share?spaceid=" + SpaceOf(b).Id });

Post("wedrive/file_list", (b, r) =>
{
    var fatherId = Folder(Text(b, "spaceid"), Text(b, "fatherid"));
    var (start, limit) = (Number(b, "start"), Number(b, "limit"));
    if (start < 0 || limit < 1 || limit > 1000)
        throw new ApiError("start must be 0 or more and limit 1 to 1000");
    var items = files.Values.Where(f => f.FatherId == fatherId);
    var all = (Number(b, "sort_type") switch
    {
        1 => items.OrderBy(f => f.Name, StringComparer.Ordinal),
        2 => items.OrderByDescending(f => f.Name, StringComparer.Ordinal),
        3 => items.OrderBy(f => f.Content.Length),
        4 => items.OrderByDescending(f => f.Content.Length),
        5 => items.OrderBy(f => f.MTime),
        6 => items.OrderByDescending(f => f.MTime),
        _ => throw new ApiError("sort_type must be 1 to 6"),
    }).ToList();
    var page = all.Skip(start).Take(limit).ToList();
    return new JsonObject
    {
        ["has_more"] = start + page.Count < all.Count,
        ["next_start"] = start + page.Count,
        ["file_list"] = new JsonObject { ["item"] = Items(page) },
    };
});

Post("wedrive/file_upload", (b, r) => new JsonObject
{
    ["fileid"] = AddFile(r, Text(b, "spaceid"), Text(b, "fatherid"), Text(b, "file_name"), 2, Base64(Text(b, "file_base64_content"))).Id
});

Post("wedrive/file_upload_init", (b, r) =>
{
    var spaceId = Text(b, "spaceid");
    var fatherId = Folder(spaceId, Text(b, "fatherid"));
    var (name, size) = (Text(b, "file_name"), Number(b, "size"));
    var blockSha = b["block_sha"] as JsonArray is { Count: > 0 } list ? list : throw new ApiError("block_sha missing");
    var sha = (string)blockSha[^1];
    var same = files.Values.FirstOrDefault(f => f.Type == 2 && f.Content.Length == size && f.Sha.Equals(sha, StringComparison.OrdinalIgnoreCase));
    if (same != null)
        return new JsonObject { ["hit_exist"] = true, ["fileid"] = AddFile(r, spaceId, fatherId, name, 2, same.Content).Id };
    var key = NewId("u");
    uploads[key] = new Upload(spaceId, fatherId, name, size, sha, blockSha.Count);
    return new JsonObject { ["hit_exist"] = false, ["upload_key"] = key };
});

Post("wedrive/file_upload_part", (b, r) =>
{
    var upload = uploads.GetValueOrDefault(Text(b, "upload_key")) ?? throw new ApiError("upload_key not found");
    var index = Number(b, "index");
    if (index < 1 || index > upload.Blocks)
        throw new ApiError($"index must be 1 to {upload.Blocks}");
    upload.Parts[index] = Base64(Text(b, "file_base64_content"));
    return null;
});

Post("wedrive/file_upload_finish", (b, r) =>
{
    var key = Text(b, "upload_key");
    var upload = uploads.GetValueOrDefault(key) ?? throw new ApiError("upload_key not found");
    var content = upload.Parts.Values.SelectMany(p => p).ToArray();
    if (content.Length != upload.Size)
        throw new ApiError($"the blocks hold {content.Length} bytes, not size {upload.Size}");
    if (!Hex(SHA1.HashData(content)).Equals(upload.Sha, StringComparison.OrdinalIgnoreCase))
        throw new ApiError("the sha1 of the blocks does not match the last block_sha");
    uploads.Remove(key);
    return new JsonObject { ["fileid"] = AddFile(r, upload.SpaceId, upload.FatherId, upload.Name, 2, content).Id };
});

Post("wedrive/file_download", (b, r) =>
{
    var file = FileOf(b);
    if (file.Type != 2)
        throw new ApiError("only an uploaded file can be downloaded");
    var (name, value) = (NewId("wd"), NewId(""));
    downloads[name] = (value, file.Id);
    return new JsonObject { ["download_url"] = Origin(r) + "/wedrive/download?fileid=" + file.Id, ["cookie_name"] = name, ["cookie_value"] = value };
});

Post("wedrive/file_create", (b, r) =>
{
    var type = Number(b, "file_type");
    if (type is not (1 or 3 or 4))
        throw new ApiError("file_type must be 1 (folder), 3 (document) or 4 (sheet)");
    var file = AddFile(r, Text(b, "spaceid"), Text(b, "fatherid"), Text(b, "file_name"), type, []);
    return new JsonObject { ["fileid"] = file.Id, ["url"] = file.Url };
});

Post("wedrive/file_rename", (b, r) =>
{
    var file = FileOf(b);
    file.Name = Text(b, "new_name");
    file.MTime = Now();
    return new JsonObject { ["file"] = file.ToInfo() };
});

Post("wedrive/file_move", (b, r) =>
{
    var target = Text(b, "fatherid");
    var spaceId = spaces.ContainsKey(target) ? target : files.GetValueOrDefault(target)?.SpaceId ?? throw new ApiError("fatherid not found: " + target);
    Folder(spaceId, target);
    var moved = Ids(b).Select(FileById).ToList();
    foreach (var file in moved)
    {
        for (var at = target; at != spaceId; at = files[at].FatherId)
            if (at == file.Id)
                throw new ApiError("a folder cannot move into itself: " + file.Id);
        var same = files.Values.FirstOrDefault(f => f != file && f.FatherId == target && f.Name == file.Name);
        if (same != null && !(b["replace"] is JsonValue v && v.TryGetValue(out bool replace) && replace))
            throw new ApiError("an item named " + file.Name + " is already there");
        if (same != null)
            Delete(same);
        file.FatherId = target;
        foreach (var item in Tree(file))
            item.SpaceId = spaceId;
    }
    return new JsonObject { ["file_list"] = new JsonObject { ["item"] = Items(moved) } };
});

Post("wedrive/file_delete", (b, r) =>
{
    foreach (var file in Ids(b).Select(FileById).ToList())
        Delete(file);
    return null;
});

Post("wedrive/file_info", (b, r) => new JsonObject { ["file_info"] = FileOf(b).ToInfo() });

Post("wedrive/file_acl_add", (b, r) =>
{
    AddMembers(FileOf(b).Members, b);
    return null;
});

Post("wedrive/file_acl_del", (b, r) =>
{
    RemoveMembers(FileOf(b).Members, b);
    return null;
});

Post("wedrive/file_setting", (b, r) =>
{
    var range = FileOf(b).ShareRange;
    var auth = Number(b, "auth");
    switch (Number(b, "auth_scope"))
    {
        case 1:
            range["enable_corp_internal"] = false;
            range["enable_corp_external"] = false;
            break;
        case 2:
            range["enable_corp_internal"] = true;
            range["corp_internal_auth"] = auth;
            break;
        case 3:
            range["enable_corp_external"] = true;
            range["corp_external_auth"] = auth;
            break;
        default:
            throw new ApiError("auth_scope must be 1, 2 or 3");
    }
    return null;
});

Post("wedrive/file_share", (b, r) => new JsonObject { ["share_url"] = Origin(r) + "/wedrive/file/share?fileid=" + FileOf(b).Id });

Post("wedrive/get_file_permission", (b, r) =>
{
    var file = FileOf(b);
    var fatherMembers = files.GetValueOrDefault(file.FatherId)?.Members ?? spaces[file.SpaceId].Members;
    return new JsonObject
    {
        ["share_range"] = file.ShareRange.DeepClone(),
        ["secure_setting"] = new JsonObject(),
        ["inherit_father_auth"] = new JsonObject { ["auth_list"] = fatherMembers.DeepClone(), ["inherit"] = true },
        ["file_member_list"] = file.Members.DeepClone(),
        ["watermark"] = file.Watermark.DeepClone(),
    };
});

Post("wedrive/file_secure_setting", (b, r) =>
{
    var file = FileOf(b);
    file.Watermark = b["watermark"] as JsonObject is { } watermark ? (JsonObject)watermark.DeepClone() : throw new ApiError("watermark missing");
    return null;
});

app.Run();

// 每个接口：读请求体，持锁处理，成功时在结果前加上 errcode 0 和 errmsg ok
void Post(string path, Func<JsonObject, HttpRequest, JsonObject> handle) => api.MapPost(path, async (HttpRequest request) =>
{
    var text = await new StreamReader(request.Body).ReadToEndAsync();
    lock (state)
    {
        try
        {
            var body = string.IsNullOrWhiteSpace(text) ? new JsonObject() : JsonNode.Parse(text) as JsonObject ?? throw new ApiError("the body must be a JSON object");
            var result = new JsonObject { ["errcode"] = 0, ["errmsg"] = "ok" };
            foreach (var (key, value) in handle(body, request) ?? new JsonObject())
                result[key] = value?.DeepClone();
            return Results.Json(result);
        }
        catch (ApiError e)
        {
            return Error(e.Code, e.Message);
        }
        catch (Exception e) when (e is JsonException or InvalidOperationException or FormatException)
        {
            return Error(47001, "data format error: " + e.Message);
        }
    }
});

Space SpaceOf(JsonObject b) => spaces.GetValueOrDefault(Text(b, "spaceid")) ?? throw new ApiError("spaceid not found: " + b["spaceid"]);

StoredFile FileOf(JsonObject b) => FileById(Text(b, "fileid"));

StoredFile FileById(string id) => files.GetValueOrDefault(id) ?? throw new ApiError("fileid not found: " + id);

// 父目录：空间根目录（fatherid 即 spaceid）或该空间内的文件夹
string Folder(string spaceId, string fatherId)
{
    if (!spaces.ContainsKey(spaceId))
        throw new ApiError("spaceid not found: " + spaceId);
    if (fatherId == spaceId || files.GetValueOrDefault(fatherId) is { Type: 1 } folder && folder.SpaceId == spaceId)
        return fatherId;
    throw new ApiError("fatherid is not a folder of the space: " + fatherId);
}

StoredFile AddFile(HttpRequest r, string spaceId, string fatherId, string name, int type, byte[] content)
{
    var file = new StoredFile { Id = NewId("f"), Name = name, SpaceId = spaceId, FatherId = Folder(spaceId, fatherId), Type = type, Content = content, CTime = Now() };
    file.MTime = file.CTime;
    file.Url = Origin(r) + "/wedrive/file?fileid=" + file.Id;
    files[file.Id] = file;
    return file;
}

IEnumerable<StoredFile> Tree(StoredFile file) => files.Values.Where(f => f.FatherId == file.Id).ToList().SelectMany(Tree).Prepend(file);

void Delete(StoredFile file)
{
    foreach (var item in Tree(file).ToList())
        files.Remove(item.Id);
}

static IResult Error(int code, string message) => Results.Json(new JsonObject { ["errcode"] = code, ["errmsg"] = message });

static string NewId(string prefix) => prefix + Hex(RandomNumberGenerator.GetBytes(16));

static string Hex(byte[] bytes) => Convert.ToHexStringLower(bytes);

static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

static string Origin(HttpRequest r) => $"{r.Scheme}://{r.Host}";

static string Text(JsonObject b, string name) =>
    b[name] is JsonValue v && v.TryGetValue(out string s) && !string.IsNullOrWhiteSpace(s) ? s : throw new ApiError(name + " missing");

static int Number(JsonObject b, string name) => b[name] is JsonValue v && v.TryGetValue(out int n) ? n : 0;

static byte[] Base64(string text)
{
    try
    {
        return Convert.FromBase64String(text);
    }
    catch (FormatException)
    {
        throw new ApiError("file_base64_content is not valid base64");
    }
}

static IEnumerable<string> Ids(JsonObject b) => b["fileid"] as JsonArray is { Count: > 0 } list ? list.Select(n => (string)n) : throw new ApiError("fileid must be a non-empty list");

static JsonArray Items(IEnumerable<StoredFile> list) => new(list.Select(f => (JsonNode)f.ToInfo()).ToArray());

static JsonArray AuthInfo(JsonObject b) => b["auth_info"] as JsonArray is { Count: > 0 } list ? list : throw new ApiError("auth_info must be a non-empty list");

// 同一类型且同一 userid/departmentid 的成员视为同一成员
static string MemberKey(JsonNode m) => $"{m["type"]}|{m["userid"]}|{m["departmentid"]}";

static void AddMembers(JsonArray members, JsonObject b)
{
    foreach (var member in AuthInfo(b))
    {
        members.RemoveAll(m => MemberKey(m) == MemberKey(member));
        members.Add(member.DeepClone());
    }
}

static void RemoveMembers(JsonArray members, JsonObject b)
{
    foreach (var member in AuthInfo(b))
        members.RemoveAll(m => MemberKey(m) == MemberKey(member));
}

/// <summary>
/// 接口错误，以非零 errcode 应答
/// </summary>
class ApiError(string message, int code = 40058) : Exception(message)
{
    public int Code => code;
}

/// <summary>
/// 微盘空间
/// </summary>
class Space
{
    public string Id, Name;
    public int SubType;
    public JsonArray Members = [];
    public JsonObject Secure = [];

    public JsonObject ToInfo(bool full)
    {
        var info = new JsonObject
        {
            ["spaceid"] = Id,
            ["space_name"] = Name,
            ["auth_list"] = new JsonObject { ["auth_info"] = Members.DeepClone() },
            ["space_sub_type"] = SubType,
        };
        if (full)
            info["secure_setting"] = Secure.DeepClone();
        return info;
    }
}

/// <summary>
/// 微盘文件或文件夹
/// </summary>
class StoredFile
{
    public string Id, Name, SpaceId, FatherId, Url;
    public int Type;
    public long CTime, MTime;
    public byte[] Content = [];
    public JsonArray Members = [];
    public JsonObject ShareRange = [], Watermark = [];

    public string Sha => Convert.ToHexStringLower(SHA1.HashData(Content));

    public JsonObject ToInfo() => new()
    {
        ["fileid"] = Id,
        ["file_name"] = Name,
        ["spaceid"] = SpaceId,
        ["fatherid"] = FatherId,
        ["file_size"] = Content.Length,
        ["ctime"] = CTime,
        ["mtime"] = MTime,
        ["file_type"] = Type,
        ["file_status"] = 1,
        ["sha"] = Type == 2 ? Sha : "",
        ["md5"] = Type == 2 ? Convert.ToHexStringLower(MD5.HashData(Content)) : "",
        ["url"] = Url,
    };
}

/// <summary>
/// 分块上传中的文件
/// </summary>
record Upload(string SpaceId, string FatherId, string Name, long Size, string Sha, int Blocks)
{
    public SortedDictionary<int, byte[]> Parts { get; } = [];
}
