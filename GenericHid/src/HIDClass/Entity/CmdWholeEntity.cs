/*
 * Holds the description of one command to send: a mode, a command type, a name, a packet count and
 * a list of content entries. Each property simply reads and writes its field, with no checks.
 */
using System.Collections.Generic;

namespace HIDClass.Entity
{
    /// <summary>
    /// 具体发送命令清单结构
    /// </summary>
    public class CmdWholeEntity
    {
        private int _mode; //0 5V  1 3.3V  5 3.3V 减压

        public int mode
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


        private int _cmdType; //命令类型

        public int cmdType
        {
            get
            {
                return this._cmdType;
            }
            set
            {
                this._cmdType = value;
            }
        }


        private string _cmdName; //指令名称

        public string cmdName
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

        /// <summary>
        /// Nothing here keeps gNumber equal to CmdContent.Count; callers must set both.
        /// </summary>
        private int _gNumber; //共有命令包个数

        public int gNumber
        {
            get
            {
                return this._gNumber;
            }
            set
            {
                this._gNumber = value;
            }
        }


        /// <summary>
        /// Starts null, so a list must be assigned before entries can be added.
        /// </summary>
        private List<CmdContentEntity> _CmdContent; //具体命令内容

        public List<CmdContentEntity> CmdContent
        {
            get
            {
                return this._CmdContent;
            }
            set
            {
                this._CmdContent = value;
            }
        }
    }
}
