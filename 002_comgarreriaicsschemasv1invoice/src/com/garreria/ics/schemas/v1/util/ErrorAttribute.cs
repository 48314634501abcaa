namespace com.garreria.ics.schemas.v1.util {
	/// <summary>
	/// The code and Vietnamese message of a ZalsafenStatusEnum member.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class ErrorAttribute : System.Attribute {

		public ErrorAttribute(string code, string message) {
			this.Code = code;
			this.Message = message;
		}

		public string Code { get; private set; }

		public string Message { get; private set; }
	}
}
