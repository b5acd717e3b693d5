namespace Alvovo.Entity
{
    /// <summary>
    /// 灯光模式设置
    /// </summary>
    public class ModeSetEntity
    {
    }
}
