/*
 * Provides the attribute the compiler recognizes by name to pass a caller's file path.
 */
namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
	public class CallerFilePathAttribute : Attribute
	{
		public CallerFilePathAttribute()
		{
		}
	}
}
