/*
 * Provides the attribute the compiler recognizes by name to pass a caller's line number.
 */
namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
	public class CallerLineNumberAttribute : Attribute
	{
		public CallerLineNumberAttribute()
		{
		}
	}
}
