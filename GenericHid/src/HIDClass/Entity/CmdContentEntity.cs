using System;

namespace HIDClass.Entity
{
    /// <summary>
    /// 单条命令内容（一个事件/一个报文）
    /// </summary>
    [Serializable]
    public class CmdContentEntity
    {
        /// <summary>
        /// The class is marked Serializable, so binary serialization saves these private fields by
        /// name. Renaming, retyping or removing any of them can stop data saved earlier from
        /// loading or can drop that value. Add new fields rather than changing existing ones.
        /// </summary>
        private int _id; //报告ID

        /// <summary>
        /// None of the setters check their values. The meanings and ranges in the field comments,
        /// such as 0 or 1 for OperteType and milliseconds for EventTime, are not enforced here. An
        /// unset field stays 0 or null.
        /// </summary>
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        private int _cmdID; //命令ID，4 同步结束

        public int CmdID
        {
            get
            {
                return this._cmdID;
            }
            set
            {
                this._cmdID = value;
            }
        }

        private string _cmdName; //命令名称

        public string CmdName
        {
            get
            {
                return this._cmdName;
            }
            set
            {
                this._cmdName = value;
            }
        }

        private int _cmdDetail; //命令类型

        public int CmdDetail
        {
            get
            {
                return this._cmdDetail;
            }
            set
            {
                this._cmdDetail = value;
            }
        }

        private int _operteType; //操作类型 0 新增 1 修改

        public int OperteType
        {
            get
            {
                return this._operteType;
            }
            set
            {
                this._operteType = value;
            }
        }

        private int _statusFlag; //状态标志

        public int StatusFlag
        {
            get
            {
                return this._statusFlag;
            }
            set
            {
                this._statusFlag = value;
            }
        }

        private int _gnumber; //G键编号

        public int Gnumber
        {
            get
            {
                return this._gnumber;
            }
            set
            {
                this._gnumber = value;
            }
        }

        private int _mode; //模式

        public int Mode
        {
            get
            {
                return this._mode;
            }
            set
            {
                this._mode = value;
            }
        }

        private int _keyValue; //键值

        public int KeyValue
        {
            get
            {
                return this._keyValue;
            }
            set
            {
                this._keyValue = value;
            }
        }

        private string _content; //命令内容

        public string Content
        {
            get
            {
                return this._content;
            }
            set
            {
                this._content = value;
            }
        }

        private int _eventStatus; //按下/弹起

        public int EventStatus
        {
            get
            {
                return this._eventStatus;
            }
            set
            {
                this._eventStatus = value;
            }
        }

        private int _eventNumber; //事件序号

        public int EventNumber
        {
            get
            {
                return this._eventNumber;
            }
            set
            {
                this._eventNumber = value;
            }
        }

        private int _eventTime; //延时(ms)

        public int EventTime
        {
            get
            {
                return this._eventTime;
            }
            set
            {
                this._eventTime = value;
            }
        }

        private int _batch; //批次

        public int batch
        {
            get
            {
                return this._batch;
            }
            set
            {
                this._batch = value;
            }
        }
    }
}
