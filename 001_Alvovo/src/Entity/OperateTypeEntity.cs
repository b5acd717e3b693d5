namespace Alvovo.Entity
{
    /// <summary>
    /// Plain data holder: each of the four properties reads and writes its own backing field
    /// directly, with no validation or change notification.
    /// </summary>
    public class OperateTypeEntity
    {
        /// <summary>
        /// The three int fields start at 0, so an unset mode, type or number reads as 0.
        /// </summary>
        int operateMode = 0;
        int operateType = 0;
        /// <summary>
        /// This field has no initializer, so OperateContent returns null until a value is assigned.
        /// </summary>
        string operateContent;
        int operateGNumber = 0;

        /// <summary>
        /// 属性：OperateMode 操作类型：手动自动
        /// </summary>
        public int OperateMode
        {
            get { return operateMode; }
            set { operateMode = value; }
        }

        /// <summary>
        /// 属性：OperateType 操作模式：普通按键，组合按键，宏命令
        /// </summary>
        public int OperateType
        {
            get { return operateType; }
            set { operateType = value; }
        }

        /// <summary>
        /// 属性：OperateContent 操作内容
        /// </summary>
        public string OperateContent
        {
            get { return operateContent; }
            set { operateContent = value; }
        }

        /// <summary>
        /// 属性：OperateGNumber 对应G键编号
        /// </summary>
        public int OperateGNumber
        {
            get { return operateGNumber; }
            // Stores any int as given, including 0 or negatives, without checking it.
            set { operateGNumber = value; }
        }
    }
}
