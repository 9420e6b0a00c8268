using Refit;
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.WeDrive.Request;
using VelraTro.Wechat.Work.WeDrive.Response;

namespace VelraTro.Wechat.Work.WeDrive;

/// <summary>
/// 企业微信微盘接口
/// </summary>
public interface IWeDriveApi
{
    /// <summary>
    /// 新建微盘空间
    /// </summary>
    [Post("/cgi-bin/wedrive/space_create")]
    Task<CreateSpaceResponse> CreateSpaceAsync([AliasAs("access_token")] string accessToken, [Body] CreateSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 重命名微盘空间
    /// </summary>
    [Post("/cgi-bin/wedrive/space_rename")]
    Task<DefaultResponse> RenameSpaceAsync([AliasAs("access_token")] string accessToken, [Body] RenameSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 解散微盘空间
    /// </summary>
    [Post("/cgi-bin/wedrive/space_dismiss")]
    Task<DefaultResponse> DismissSpaceAsync([AliasAs("access_token")] string accessToken, [Body] DismissSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取微盘空间信息
    /// </summary>
    [Post("/cgi-bin/wedrive/space_info")]
    Task<SpaceInfoResponse> GetSpaceInfoAsync([AliasAs("access_token")] string accessToken, [Body] SpaceInfoRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 添加微盘空间协作成员
    /// </summary>
    [Post("/cgi-bin/wedrive/space_acl_add")]
    Task<DefaultResponse> AddSpaceAclAsync([AliasAs("access_token")] string accessToken, [Body] AddSpaceAclRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除微盘空间协作成员
    /// </summary>
    [Post("/cgi-bin/wedrive/space_acl_del")]
    Task<DefaultResponse> DeleteSpaceAclAsync([AliasAs("access_token")] string accessToken, [Body] DeleteSpaceAclRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置微盘空间安全设置
    /// </summary>
    [Post("/cgi-bin/wedrive/space_setting")]
    Task<DefaultResponse> SettingSpaceAsync([AliasAs("access_token")] string accessToken, [Body] SettingSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 生成微盘空间的分享链接
    /// </summary>
    [Post("/cgi-bin/wedrive/space_share")]
    Task<ShareSpaceResponse> ShareSpaceAsync([AliasAs("access_token")] string accessToken, [Body] ShareSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取微盘空间完整的成员权限信息
    /// </summary>
    [Post("/cgi-bin/wedrive/new_space_info")]
    Task<SpaceFullInfoResponse> GetSpaceFullInfoAsync([AliasAs("access_token")] string accessToken, [Body] SpaceInfoRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取目录下的文件列表
    /// </summary>
    [Post("/cgi-bin/wedrive/file_list")]
    Task<FileListResponse> GetFileListAsync([AliasAs("access_token")] string accessToken, [Body] FileListRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 上传文件
    /// </summary>
    [Post("/cgi-bin/wedrive/file_upload")]
    Task<UploadFileResponse> UploadFileAsync([AliasAs("access_token")] string accessToken, [Body] UploadFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 上传文件-初始化
    /// </summary>
    [Post("/cgi-bin/wedrive/file_upload_init")]
    Task<UploadFileInitResponse> UploadFileInitAsync([AliasAs("access_token")] string accessToken, [Body] UploadFileInitRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 上传文件-分块上传
    /// </summary>
    [Post("/cgi-bin/wedrive/file_upload_part")]
    Task<DefaultResponse> UploadFilePartAsync([AliasAs("access_token")] string accessToken, [Body] UploadFilePartRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 上传文件-完成上传
    /// </summary>
    [Post("/cgi-bin/wedrive/file_upload_finish")]
    Task<UploadFileResponse> UploadFileFinishAsync([AliasAs("access_token")] string accessToken, [Body] UploadFileFinishRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 下载文件
    /// </summary>
    [Post("/cgi-bin/wedrive/file_download")]
    Task<DownloadFileResponse> DownloadFileAsync([AliasAs("access_token")] string accessToken, [Body] DownloadFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 新建文件
    /// </summary>
    [Post("/cgi-bin/wedrive/file_create")]
    Task<CreateFileResponse> CreateFileAsync([AliasAs("access_token")] string accessToken, [Body] CreateFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 重命名文件/文件夹
    /// </summary>
    [Post("/cgi-bin/wedrive/file_rename")]
    Task<RenameFileResponse> RenameFileAsync([AliasAs("access_token")] string accessToken, [Body] RenameFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 移动/复制文件/文件夹
    /// </summary>
    [Post("/cgi-bin/wedrive/file_move")]
    Task<MoveFileResponse> MoveFileAsync([AliasAs("access_token")] string accessToken, [Body] MoveFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除文件/文件夹
    /// </summary>
    [Post("/cgi-bin/wedrive/file_delete")]
    Task<DefaultResponse> DeleteFileAsync([AliasAs("access_token")] string accessToken, [Body] DeleteFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取文件详情
    /// </summary>
    [Post("/cgi-bin/wedrive/file_info")]
    Task<FileInfoResponse> GetFileInfoAsync([AliasAs("access_token")] string accessToken, [Body] FileInfoRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 增加文件/文件夹授权成员
    /// </summary>
    [Post("/cgi-bin/wedrive/file_acl_add")]
    Task<DefaultResponse> AddFileAclAsync([AliasAs("access_token")] string accessToken, [Body] AddFileAclRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除文件/文件夹授权成员
    /// </summary>
    [Post("/cgi-bin/wedrive/file_acl_del")]
    Task<DefaultResponse> DeleteFileAclAsync([AliasAs("access_token")] string accessToken, [Body] DeleteFileAclRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置文件/文件夹设置
    /// </summary>
    [Post("/cgi-bin/wedrive/file_setting")]
    Task<DefaultResponse> SettingFileAsync([AliasAs("access_token")] string accessToken, [Body] SettingFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 生成文件/文件夹分享链接
    /// </summary>
    [Post("/cgi-bin/wedrive/file_share")]
    Task<ShareFileResponse> ShareFileAsync([AliasAs("access_token")] string accessToken, [Body] ShareFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取文件成员权限列表
    /// </summary>
    [Post("/cgi-bin/wedrive/get_file_permission")]
    Task<FilePermissionResponse> GetFilePermissionAsync([AliasAs("access_token")] string accessToken, [Body] FilePermissionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置文件/文件夹安全设置
    /// </summary>
    [Post("/cgi-bin/wedrive/file_secure_setting")]
    Task<DefaultResponse> SettingFileSecureAsync([AliasAs("access_token")] string accessToken, [Body] SettingFileSecureRequest request, CancellationToken cancellationToken = default);
}
