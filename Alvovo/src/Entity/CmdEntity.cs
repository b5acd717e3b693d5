/*
 * Holds a command's integer type and name, each in a private field behind a read-write property
 * that stores and returns the value unchanged.
 */
namespace Alvovo.Entity
{
    public class CmdEntity
    {
        /// <summary>
        /// Stays zero until cmdType is set.
        /// </summary>
        private int commandType;
        /// <summary>
        /// Stays null until cmdName is set.
        /// </summary>
        private string commandName;

        public int cmdType
        {
            get
            {
                return this.commandType;
            }
            set
            {
                this.commandType = value;
            }
        }

        public string cmdName
        {
            get
            {
                return this.commandName;
            }
            set
            {
                this.commandName = value;
            }
        }
    }
}
