namespace Alvovo.Entity
{
    /// <summary>
    /// 配置文件与关联程序
    /// </summary>
    public class ConfigAppEntity
    {
        public string AppName { get; set; }        //关联程序的进程名

        public string ConfigFileName { get; set; } //配置文件名（不含.xml）

        public bool IsLock { get; set; }           //是否锁定

        /// <summary>
        /// The watcher switches profiles only while this is false, then sets it true.
        /// </summary>
        public bool IsStart { get; set; }          //关联程序是否已启动
    }
}
