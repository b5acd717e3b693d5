/*
 * Plain mutable holder for three integers and one string, each property reading and writing its
 * backing field directly with no validation.
 */
namespace Alvovo.Entity
{
    public class OperateTypeEntity
    {
        private int operateMode;
        public int OperateMode {
			get => this.operateMode;
			set => this.operateMode = value;
		}

		private int operateType;
		public int OperateType {
			get => this.operateType;
			set => this.operateType = value;
		}
		/// <summary>
		/// Stays null until assigned, since nothing here sets a default.
		/// </summary>
		private string operateContent;
		public string OperateContent {
			get => this.operateContent;
			set => this.operateContent = value;
		}
		private int operateGNumber;
		public int OperateGNumber {
			get => this.operateGNumber;
			set => this.operateGNumber = value;
		}
	}
}
