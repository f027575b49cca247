/*
 * Nested enum Com has five members, numbered 0 through 4 by default in declared order.
 */
namespace Allerex.SMS.SysOperation.Enums
{
	public class ComType
	{
		public enum Com { Note, Fax, Email, Care, Phone }
	}
}
