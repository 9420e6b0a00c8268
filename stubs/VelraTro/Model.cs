// 框架替身：代替无法获取的 VelraTro 框架包中的模型标记接口。
namespace VelraTro.Model;

/// <summary>
/// 作用域生命周期标记
/// </summary>
public interface IScoped
{
}

/// <summary>
/// 依赖注入标记
/// </summary>
public interface IDependency
{
}
