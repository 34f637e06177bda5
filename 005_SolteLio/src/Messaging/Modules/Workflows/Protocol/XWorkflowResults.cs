/*
 * Fixed result code strings, plus two helpers that classify a given code.
 */
namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	public static class XWorkflowResults {
		public const string Completed = "completed";
		public const string Failed = "failed";
		public const string BindError = "bind-error";
		public const string Aborted = "aborted";
		public const string InvalidAction = "invalid-action";
		public const string LinkedActionDisabled = "linked-action-disabled";
		public const string ActionDisabled = "action-disabled";


		/// <summary>
		/// Only null and completed count as success. Any other string is a failure, including
		/// linked-action-disabled and unknown codes.
		/// </summary>
		public static bool IsFailure(string result) {
			switch (result) {
				case null:
				case Completed:
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Five codes halt a run. Linked-action-disabled counts as a failure but returns false
		/// here, as do completed, null and unknown codes.
		/// </summary>
		public static bool ShouldHaltRun(string result) {
			switch (result) {
				case Aborted:
				case Failed:
				case ActionDisabled:
				case InvalidAction:
				case BindError:
					return true;
				default:
					return false;
			}
		}
	}
}
