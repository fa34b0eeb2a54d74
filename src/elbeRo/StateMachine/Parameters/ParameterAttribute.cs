using System;

namespace elbeRo.StateMachine.Parameters {
	/// <summary>
	/// Tells the inspector what a field may hold; nothing reads it at run time.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ParameterAttribute : Attribute {
		public enum Type {
			Value,
			ParameterReference
		}

		public enum OptionalType {
			Required,
			Optional
		}

		public Type AllowedType { get; set; }

		public OptionalType Optional { get; set; }
	}
}
