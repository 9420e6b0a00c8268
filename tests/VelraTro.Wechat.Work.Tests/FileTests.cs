using System.Security.Cryptography;
using System.Text;
using VelraTro.Wechat.Work.WeDrive.Model;
using VelraTro.Wechat.Work.WeDrive.Request;
using VelraTro.Wechat.Work.WeDrive.Response;
using FileInfo = VelraTro.Wechat.Work.WeDrive.Model.FileInfo;

namespace VelraTro.Wechat.Work.Tests;

public class FileTests(StandInServer server) : IClassFixture<StandInServer>
{
    private IWechatWorkClient Client => server.Client;

    /// <summary>
    /// Lowercase hex of SHA-1, the same form the server returns in FileInfo.Sha.
    /// </summary>
    private static string Sha1(byte[] bytes) => Convert.ToHexStringLower(SHA1.HashData(bytes));

    private async Task<string> CreateSpaceAsync() => (await Client.WeDriveCreateSpaceAsync(new CreateSpaceRequest
    {
        SpaceName = "文件",
        AuthInfo = [new AuthInfo { Type = 1, UserId = "zhangsan", Auth = 7 }],
    })).SpaceId;

    /// <summary>
    /// Text is UTF-8 encoded before base64, so "hello" becomes a 5-byte file.
    /// </summary>
    private async Task<string> UploadAsync(string spaceId, string fatherId, string name, string text) => (await Client.WeDriveUploadFileAsync(new UploadFileRequest
    {
        SpaceId = spaceId,
        FatherId = fatherId,
        FileName = name,
        FileBase64Content = Convert.ToBase64String(Encoding.UTF8.GetBytes(text)),
    })).FileId;

    /// <summary>
    /// Entries made with FileType 1 under the space root serve as the parent folder in the move and
    /// delete tests.
    /// </summary>
    private async Task<string> CreateFolderAsync(string spaceId) => (await Client.WeDriveCreateFileAsync(new CreateFileRequest
    {
        SpaceId = spaceId,
        FatherId = spaceId,
        FileType = 1,
        FileName = "归档",
    })).FileId;

    private async Task<string> UploadInNewSpaceAsync()
    {
        var spaceId = await CreateSpaceAsync();
        return await UploadAsync(spaceId, spaceId, "a.txt", "hello");
    }

    /// <summary>
    /// FileInfo comes back null for a removed file, which the move and delete tests rely on.
    /// </summary>
    private async Task<FileInfo> InfoAsync(string fileId) => (await Client.WeDriveGetFileInfoAsync(new FileInfoRequest { FileId = fileId })).FileInfo;

    private async Task<FilePermissionResponse> PermissionAsync(string fileId) => await Client.WeDriveGetFilePermissionAsync(new FilePermissionRequest { FileId = fileId });

    [Fact]
    public async Task WeDriveGetFileListAsync_sorts_and_pages_a_folder()
    {
        // Files are uploaded out of name order (b, c, a), so the expected order can only come from
        // the SortType sort.
        var spaceId = await CreateSpaceAsync();
        foreach (var name in new[] { "b.txt", "c.txt", "a.txt" })
            await UploadAsync(spaceId, spaceId, name, name);
        // The same request object is reused for the second page; only Start changes between the
        // calls.
        var request = new FileListRequest { SpaceId = spaceId, FatherId = spaceId, SortType = 1, Start = 0, Limit = 2 };

        var first = await Client.WeDriveGetFileListAsync(request);
        request.Start = first.NextStart;
        var second = await Client.WeDriveGetFileListAsync(request);

        // Limit 2 over three files: the first page returns two items, HasMore true and NextStart
        // 2, then the page starting at 2 returns the last file with HasMore false.
        Assert.Equal((true, 2), (first.HasMore, first.NextStart));
        Assert.Equal(["a.txt", "b.txt"], first.FileList.Item.Select(f => f.FileName));
        Assert.False(second.HasMore);
        Assert.Equal(["c.txt"], second.FileList.Item.Select(f => f.FileName));
    }

    [Fact]
    public async Task WeDriveUploadFileAsync_stores_the_file_and_reports_bad_base64()
    {
        var spaceId = await CreateSpaceAsync();

        var fileId = await UploadAsync(spaceId, spaceId, "a.txt", "hello");
        // An invalid base64 payload is answered with a nonzero ErrCode rather than an exception.
        var bad = await Client.WeDriveUploadFileAsync(new UploadFileRequest { SpaceId = spaceId, FatherId = spaceId, FileName = "b.txt", FileBase64Content = "not base64!" });

        var info = await InfoAsync(fileId);
        // Size 5 is the byte length of "hello"; an uploaded file reports FileType 2, unlike the
        // FileType 1 entries made by CreateFileRequest.
        Assert.Equal((5, 2), (info.FileSize, info.FileType));
        Assert.NotEqual(0, bad.ErrCode);
    }

    [Fact]
    public async Task The_chunked_upload_joins_the_blocks_and_finds_stored_content()
    {
        var spaceId = await CreateSpaceAsync();
        // "first block," is 12 bytes and "second block\n" is 13, so the whole content is 25 bytes.
        byte[] first = Encoding.UTF8.GetBytes("first block,"), second = Encoding.UTF8.GetBytes("second block\n"), whole = [.. first, .. second];
        // The second BlockSha entry is the hash of all bytes so far (the whole content), not of
        // the second block alone.
        var init = new UploadFileInitRequest { SpaceId = spaceId, FatherId = spaceId, FileName = "b.txt", Size = whole.Length, BlockSha = [Sha1(first), Sha1(whole)] };

        var started = await Client.WeDriveUploadFileInitAsync(init);
        // Index is 1-based, and the parts are sent in reverse order to check that finishing joins
        // them by index rather than by arrival.
        await Client.WeDriveUploadFilePartAsync(new UploadFilePartRequest { UploadKey = started.UploadKey, Index = 2, FileBase64Content = Convert.ToBase64String(second) });
        await Client.WeDriveUploadFilePartAsync(new UploadFilePartRequest { UploadKey = started.UploadKey, Index = 1, FileBase64Content = Convert.ToBase64String(first) });
        var finished = await Client.WeDriveUploadFileFinishAsync(new UploadFileFinishRequest { UploadKey = started.UploadKey });
        // Repeating the identical init after finishing must match the stored content, so HitExist
        // turns true and its FileId carries the same SHA-1.
        var again = await Client.WeDriveUploadFileInitAsync(init);

        Assert.False(started.HitExist);
        var info = await InfoAsync(finished.FileId);
        Assert.Equal((whole.Length, Sha1(whole)), (info.FileSize, info.Sha));
        Assert.True(again.HitExist);
        Assert.Equal(Sha1(whole), (await InfoAsync(again.FileId)).Sha);
    }

    [Fact]
    public async Task WeDriveDownloadFileAsync_gives_a_link_that_returns_the_bytes_with_its_cookie()
    {
        var fileId = await UploadInNewSpaceAsync();

        var response = await Client.WeDriveDownloadFileAsync(new DownloadFileRequest { FileId = fileId });
        // An HttpClient from the factory reaches the in-process server directly; the download
        // works only when the returned cookie is sent as a Cookie header.
        var http = server.CreateClient();
        http.DefaultRequestHeaders.Add("Cookie", response.CookieName + "=" + response.CookieValue);

        Assert.Equal("hello", await http.GetStringAsync(response.DownloadUrl));
    }

    [Fact]
    public async Task WeDriveCreateFileAsync_creates_a_folder()
    {
        var spaceId = await CreateSpaceAsync();

        var response = await Client.WeDriveCreateFileAsync(new CreateFileRequest { SpaceId = spaceId, FatherId = spaceId, FileType = 1, FileName = "归档" });

        var info = await InfoAsync(response.FileId);
        // The created entry's parent is the space root, and its info reports the same Url as the
        // create response.
        Assert.Equal(("归档", 1, spaceId, response.Url), (info.FileName, info.FileType, info.FatherId, info.Url));
    }

    [Fact]
    public async Task WeDriveRenameFileAsync_sets_the_name()
    {
        var fileId = await UploadInNewSpaceAsync();

        // The rename response already carries the updated file, and the follow-up info check shows
        // the name was stored.
        var response = await Client.WeDriveRenameFileAsync(new RenameFileRequest { FileId = fileId, NewName = "renamed.txt" });

        Assert.Equal("renamed.txt", response.File.FileName);
        Assert.Equal("renamed.txt", (await InfoAsync(fileId)).FileName);
    }

    [Fact]
    public async Task WeDriveMoveFileAsync_moves_into_a_folder_and_replaces_only_when_asked()
    {
        var spaceId = await CreateSpaceAsync();
        var folderId = await CreateFolderAsync(spaceId);
        // Both "a.txt" files share a name, one at the root and one inside the folder, so moving
        // the root copy into the folder collides.
        var fileId = await UploadAsync(spaceId, spaceId, "a.txt", "new");
        var oldId = await UploadAsync(spaceId, folderId, "a.txt", "old");
        var otherId = await UploadAsync(spaceId, spaceId, "b.txt", "other");

        // Without Replace the colliding move is refused with a nonzero ErrCode.
        var refused = await Client.WeDriveMoveFileAsync(new MoveFileRequest { FileId = [fileId], FatherId = folderId, Replace = false });
        // With Replace both files move, and the older same-named file already in the folder is
        // removed, so its info turns null.
        var moved = await Client.WeDriveMoveFileAsync(new MoveFileRequest { FileId = [fileId, otherId], FatherId = folderId, Replace = true });

        Assert.NotEqual(0, refused.ErrCode);
        Assert.Equal([folderId, folderId], moved.FileList.Item.Select(f => f.FatherId));
        Assert.Equal(folderId, (await InfoAsync(fileId)).FatherId);
        Assert.Null(await InfoAsync(oldId));
    }

    [Fact]
    public async Task WeDriveDeleteFileAsync_removes_a_folder_with_its_contents()
    {
        var spaceId = await CreateSpaceAsync();
        var folderId = await CreateFolderAsync(spaceId);
        var fileId = await UploadAsync(spaceId, folderId, "a.txt", "hello");

        // Only the folder id is sent; the file inside it must disappear as well.
        var response = await Client.WeDriveDeleteFileAsync(new DeleteFileRequest { FileId = [folderId] });

        Assert.Equal(0, response.ErrCode);
        Assert.Null(await InfoAsync(folderId));
        Assert.Null(await InfoAsync(fileId));
    }

    [Fact]
    public async Task WeDriveGetFileInfoAsync_describes_the_stored_file()
    {
        var spaceId = await CreateSpaceAsync();
        var fileId = await UploadAsync(spaceId, spaceId, "a.txt", "hello");

        var info = await InfoAsync(fileId);

        var hello = Encoding.UTF8.GetBytes("hello");
        Assert.Equal((fileId, "a.txt", spaceId, spaceId), (info.FileId, info.FileName, info.SpaceId, info.FatherId));
        // Both digests of "hello" are compared as lowercase hex, SHA-1 through the Sha1 helper and
        // MD5 inline.
        Assert.Equal((Sha1(hello), Convert.ToHexStringLower(MD5.HashData(hello))), (info.Sha, info.Md5));
        // Timestamps must be positive, and the modify time may equal but never precede the create
        // time.
        Assert.True(info.CreateTime > 0 && info.ModifyTime >= info.CreateTime);
        Assert.Contains(fileId, info.Url);
    }

    [Fact]
    public async Task WeDriveAddFileAclAsync_adds_file_members()
    {
        var fileId = await UploadInNewSpaceAsync();

        await Client.WeDriveAddFileAclAsync(new AddFileAclRequest { FileId = fileId, AuthInfo = [new AuthInfo { Type = 1, UserId = "lisi", Auth = 1 }] });

        // FileMemberList holds only members added directly to the file; the inherited space member
        // is absent, so exactly one entry remains.
        var member = Assert.Single((await PermissionAsync(fileId)).FileMemberList);
        Assert.Equal(("lisi", 1), (member.UserId, member.Auth));
    }

    [Fact]
    public async Task WeDriveDeleteFileAclAsync_removes_file_members()
    {
        var fileId = await UploadInNewSpaceAsync();
        await Client.WeDriveAddFileAclAsync(new AddFileAclRequest { FileId = fileId, AuthInfo = [new AuthInfo { Type = 1, UserId = "lisi", Auth = 1 }, new AuthInfo { Type = 1, UserId = "wangwu", Auth = 4 }] });

        // A member is removed by Type and UserId alone; Auth is not needed for the match.
        await Client.WeDriveDeleteFileAclAsync(new DeleteFileAclRequest { FileId = fileId, AuthInfo = [new AuthInfo { Type = 1, UserId = "wangwu" }] });

        Assert.Equal(["lisi"], (await PermissionAsync(fileId)).FileMemberList.Select(m => m.UserId));
    }

    [Fact]
    public async Task WeDriveSettingFileAsync_sets_the_share_range()
    {
        var fileId = await UploadInNewSpaceAsync();

        await Client.WeDriveSettingFileAsync(new SettingFileRequest { FileId = fileId, AuthScope = 2, Auth = 1 });

        var range = (await PermissionAsync(fileId)).ShareRange;
        // AuthScope 2 with Auth 1 shows up as internal sharing enabled with auth 1 and external
        // sharing disabled.
        Assert.Equal((true, 1, false), (range.EnableCorpInternal, range.CorpInternalAuth, range.EnableCorpExternal));
    }

    [Fact]
    public async Task WeDriveShareFileAsync_returns_a_link_naming_the_file()
    {
        var fileId = await UploadInNewSpaceAsync();

        var response = await Client.WeDriveShareFileAsync(new ShareFileRequest { FileId = fileId });

        Assert.Contains(fileId, response.ShareUrl);
    }

    [Fact]
    public async Task WeDriveGetFilePermissionAsync_shows_the_inherited_space_members()
    {
        var fileId = await UploadInNewSpaceAsync();

        // A freshly uploaded file inherits the space's members, here the single member given when
        // the space was created.
        var inherited = (await PermissionAsync(fileId)).InheritFatherAuth;

        Assert.True(inherited.Inherit);
        Assert.Equal(["zhangsan"], inherited.AuthList.Select(m => m.UserId));
    }

    [Fact]
    public async Task WeDriveSettingFileSecureAsync_stores_the_watermark()
    {
        var fileId = await UploadInNewSpaceAsync();

        await Client.WeDriveSettingFileSecureAsync(new SettingFileSecureRequest
        {
            FileId = fileId,
            Watermark = new FileSimpleWatermark { Text = "内部资料", MarginType = 2, ShowVisitorName = true, ShowText = true },
        });

        var watermark = (await PermissionAsync(fileId)).Watermark;
        // All four watermark fields round-trip through the permission query unchanged.
        Assert.Equal(("内部资料", 2, true, true), (watermark.Text, watermark.MarginType, watermark.ShowVisitorName, watermark.ShowText));
    }
}
