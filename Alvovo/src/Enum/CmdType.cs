namespace Alvovo.Enum
{
    /// <summary>
    /// 命令类型
    /// </summary>
    public enum CmdType
    {
        /// <summary>
        /// Values 1 to 6 match the command type numbers AddCommand turns into button images.
        /// </summary>
        单键 = 1,   //宏
        文本 = 2,
        鼠标 = 3,
        多媒体 = 4,
        快捷键 = 5, //启动程序/网址
        热键 = 6,
    }
}
