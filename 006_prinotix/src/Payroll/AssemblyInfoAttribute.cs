/*
 * An attribute that takes one string argument and keeps nothing.
 */
namespace Payroll
{
class AssemblyInfoAttribute : global::System.Attribute {
	public AssemblyInfoAttribute (string str) {}
}
}
