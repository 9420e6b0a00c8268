/*
 * Wraps the auth and cloud-drive APIs as extension methods on the client, so callers never handle
 * access tokens themselves. Every method runs the same three steps: resolve the API interface from
 * the client, get a token through the client's GetAccessTokenAsync, then pass that token, the
 * caller's request and the cancellation token to the matching API method. The API's response comes
 * back unchanged. No state is kept between calls, so multi-step flows such as chunked uploads
 * depend on the caller moving data from one response into the next request. The visibility and
 * admin queries take no request object; every drive call takes one.
 */
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.Auth;
using VelraTro.Wechat.Work.Auth.Response;
using VelraTro.Wechat.Work.WeDrive;
using VelraTro.Wechat.Work.WeDrive.Request;
using VelraTro.Wechat.Work.WeDrive.Response;

namespace VelraTro.Wechat.Work;

/// <summary>
/// 企业微信客户端扩展方法
/// </summary>
public static class WechatWorkClientExtensions
{
    #region 权限管理相关

    /// <summary>
    /// 查询应用可见范围
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<PermissionsResponse> QueryAppPermissionsAsync(this IWechatWorkClient client, CancellationToken cancellationToken = default)
    {
        // The API is resolved before the token is requested, so the token lookup, and any network
        // call it makes on a cache miss, only runs after resolution has returned.
        var authApi = client.GetRequiredService<IAuthApi>();
        // With WechatWorkClient this returns the cached token or fetches and caches a new one. It
        // throws when the company ID or secret is missing from configuration, before any API call
        // is made.
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Apart from cancellation, the token is the only input, so which app's visibility comes
        // back is decided entirely by the credentials the token was issued for.
        // The response is returned as received, with no error-code check, so callers must inspect
        // it themselves.
        return await authApi.QueryAppPermissionsAsync(accessToken, cancellationToken);
    }

    /// <summary>
    /// 获取应用管理员列表
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<AdminListResponse> GetApplicationAdminsAsync(this IWechatWorkClient client, CancellationToken cancellationToken = default)
    {
        // Same shape as the visibility query: no request object, so only the configured
        // credentials decide which app's admins are listed.
        var authApi = client.GetRequiredService<IAuthApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // The same cancellation token covers both the token fetch above and this call, so
        // cancelling stops whichever step is running.
        return await authApi.GetApplicationAdminsAsync(accessToken, cancellationToken);
    }

    #endregion 权限管理相关

    #region 微盘相关

    #region 空间操作

    /// <summary>
    /// 新建微盘空间
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<CreateSpaceResponse> WeDriveCreateSpaceAsync(this IWechatWorkClient client, CreateSpaceRequest request, CancellationToken cancellationToken = default)
    {
        // Each drive method resolves the drive API again on every call instead of holding it, so
        // resolution runs once per request.
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // The request goes through without checks; any validation happens in CreateSpaceAsync or
        // at the server. The returned SpaceId is nullable and may be absent in an error response.
        return await weDriveApi.CreateSpaceAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 重命名微盘空间
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveRenameSpaceAsync(this IWechatWorkClient client, RenameSpaceRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Renaming yields only a DefaultResponse, so the new name is not echoed back; confirming
        // it takes a separate WeDriveGetSpaceInfoAsync call.
        return await weDriveApi.RenameSpaceAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 解散微盘空间
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveDismissSpaceAsync(this IWechatWorkClient client, DismissSpaceRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        // Every wrapper gets its own token, so dismissing several spaces in a loop does one cache
        // read per space, not one for the whole batch.
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        return await weDriveApi.DismissSpaceAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 获取微盘空间信息
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<SpaceInfoResponse> WeDriveGetSpaceInfoAsync(this IWechatWorkClient client, SpaceInfoRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Takes the same SpaceInfoRequest as WeDriveGetSpaceFullInfoAsync; the two differ only in
        // the API method called and the response type produced.
        return await weDriveApi.GetSpaceInfoAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 添加微盘空间协作成员
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveAddSpaceAclAsync(this IWechatWorkClient client, AddSpaceAclRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Adding collaborators is a separate call from removing them, each with its own request
        // type; the wrapper adds only the token.
        return await weDriveApi.AddSpaceAclAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 删除微盘空间协作成员
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveDeleteSpaceAclAsync(this IWechatWorkClient client, DeleteSpaceAclRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Counterpart of WeDriveAddSpaceAclAsync, so adds and removals for one space are never
        // combined into a single request here.
        return await weDriveApi.DeleteSpaceAclAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 设置微盘空间安全设置
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveSettingSpaceAsync(this IWechatWorkClient client, SettingSpaceRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Space-level settings only; files have their own pair of setting calls,
        // WeDriveSettingFileAsync and WeDriveSettingFileSecureAsync.
        return await weDriveApi.SettingSpaceAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 生成微盘空间的分享链接
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<ShareSpaceResponse> WeDriveShareSpaceAsync(this IWechatWorkClient client, ShareSpaceRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Space share links come back in ShareSpaceResponse, a different type from the
        // ShareFileResponse used for files.
        return await weDriveApi.ShareSpaceAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 获取微盘空间完整的成员权限信息
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<SpaceFullInfoResponse> WeDriveGetSpaceFullInfoAsync(this IWechatWorkClient client, SpaceInfoRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // One SpaceInfoRequest object can be reused for this call and for
        // WeDriveGetSpaceInfoAsync.
        return await weDriveApi.GetSpaceFullInfoAsync(accessToken, request, cancellationToken);
    }

    #endregion 空间操作

    #region 文件操作

    /// <summary>
    /// 获取目录下的文件列表
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<FileListResponse> WeDriveGetFileListAsync(this IWechatWorkClient client, FileListRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Exactly one API call per invocation with no looping, so if the server splits a listing,
        // fetching the rest is up to the caller.
        return await weDriveApi.GetFileListAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 上传文件
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<UploadFileResponse> WeDriveUploadFileAsync(this IWechatWorkClient client, UploadFileRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Single-request upload. It returns the same UploadFileResponse type as
        // WeDriveUploadFileFinishAsync, so both upload paths end in a result of the same shape.
        return await weDriveApi.UploadFileAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 上传文件-初始化
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<UploadFileInitResponse> WeDriveUploadFileInitAsync(this IWechatWorkClient client, UploadFileInitRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // First of the three chunked-upload calls: init, then one part call per chunk, then
        // finish. The init response is not stored here, so the caller must carry whatever links
        // the steps into each later request.
        return await weDriveApi.UploadFileInitAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 上传文件-分块上传
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveUploadFilePartAsync(this IWechatWorkClient client, UploadFilePartRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Each part fetches its token separately, so during a long upload a part sent after the
        // cached token expires gets a freshly requested token instead of the first one.
        return await weDriveApi.UploadFilePartAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 上传文件-完成上传
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<UploadFileResponse> WeDriveUploadFileFinishAsync(this IWechatWorkClient client, UploadFileFinishRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Closes the chunked sequence begun by WeDriveUploadFileInitAsync; the wrapper does not
        // check that any parts were sent first.
        return await weDriveApi.UploadFileFinishAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 下载文件
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DownloadFileResponse> WeDriveDownloadFileAsync(this IWechatWorkClient client, DownloadFileRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // The response holds a download link plus a cookie name and value, not the file bytes;
        // fetching the content over HTTP is left to the caller.
        return await weDriveApi.DownloadFileAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 新建文件
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<CreateFileResponse> WeDriveCreateFileAsync(this IWechatWorkClient client, CreateFileRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // CreateFileResponse carries the new file's id and an edit URL, both nullable strings.
        return await weDriveApi.CreateFileAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 重命名文件/文件夹
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<RenameFileResponse> WeDriveRenameFileAsync(this IWechatWorkClient client, RenameFileRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Unlike the space rename, which returns DefaultResponse, a file rename returns its own
        // RenameFileResponse type.
        return await weDriveApi.RenameFileAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 移动/复制文件/文件夹
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<MoveFileResponse> WeDriveMoveFileAsync(this IWechatWorkClient client, MoveFileRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // One wrapper serves both move and copy; which one happens is decided by the request
        // object, not here.
        return await weDriveApi.MoveFileAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 删除文件/文件夹
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveDeleteFileAsync(this IWechatWorkClient client, DeleteFileRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Deletion returns only a DefaultResponse, so nothing here reports which files were
        // actually removed.
        return await weDriveApi.DeleteFileAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 获取文件详情
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<FileInfoResponse> WeDriveGetFileInfoAsync(this IWechatWorkClient client, FileInfoRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // FileInfo in the response is nullable, so a reply without a file_info field deserializes
        // with FileInfo left null under either JSON library.
        return await weDriveApi.GetFileInfoAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 增加文件/文件夹授权成员
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveAddFileAclAsync(this IWechatWorkClient client, AddFileAclRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // File-level counterpart of the space ACL calls, with its own request type.
        return await weDriveApi.AddFileAclAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 删除文件/文件夹授权成员
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveDeleteFileAclAsync(this IWechatWorkClient client, DeleteFileAclRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Removes file grants that WeDriveAddFileAclAsync added; WeDriveGetFilePermissionAsync can
        // read the list afterwards to confirm the change.
        return await weDriveApi.DeleteFileAclAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 设置文件/文件夹设置
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveSettingFileAsync(this IWechatWorkClient client, SettingFileRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // General file settings; security settings go through WeDriveSettingFileSecureAsync, which
        // takes a different request type and calls a different API method.
        return await weDriveApi.SettingFileAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 生成文件/文件夹分享链接
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<ShareFileResponse> WeDriveShareFileAsync(this IWechatWorkClient client, ShareFileRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Produces a file or folder share link, returned as ShareFileResponse.
        return await weDriveApi.ShareFileAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 获取文件成员权限列表
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<FilePermissionResponse> WeDriveGetFilePermissionAsync(this IWechatWorkClient client, FilePermissionRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Reads the member permission list that the file ACL add and delete calls change.
        return await weDriveApi.GetFilePermissionAsync(accessToken, request, cancellationToken);
    }

    /// <summary>
    /// 设置文件/文件夹安全设置
    /// </summary>
    /// <param name="client">企业微信客户端</param>
    /// <param name="request">请求对象</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>异步响应对象</returns>
    public static async Task<DefaultResponse> WeDriveSettingFileSecureAsync(this IWechatWorkClient client, SettingFileSecureRequest request, CancellationToken cancellationToken = default)
    {
        var weDriveApi = client.GetRequiredService<IWeDriveApi>();
        string accessToken = await client.GetAccessTokenAsync(cancellationToken);

        // Security-setting counterpart of WeDriveSettingFileAsync; like every wrapper here, it
        // adds only the token and passes the result back untouched.
        return await weDriveApi.SettingFileSecureAsync(accessToken, request, cancellationToken);
    }

    #endregion 文件操作

    #endregion 微盘相关
}
