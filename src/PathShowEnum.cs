/// <summary>
/// 路径显示方式: the path shown plainly, or with arrow hints.
/// </summary>
public enum PathShowEnum
{
    /// <summary>
    /// 普通显示
    /// </summary>
    Normal,

    /// <summary>
    /// 箭头提示
    /// </summary>
    Arrow
}
