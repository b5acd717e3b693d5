namespace Alvovo.Enum
{
    /// <summary>
    /// 界面语言，值+1为语言数组编号
    /// </summary>
    public enum LangType
    {
        中文 = 0,
        English = 1,
    }
}
