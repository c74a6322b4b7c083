/*
 * Uses reflection to check the 28 public methods declared on FtpCientOCXClass: each one must carry
 * the same DispId on _DFtpCientOCX and _DFtpCientOCXDispatch. It also checks that the first name
 * in the class's ComSourceInterfaces list is a type in the same assembly.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace FtpCientOCXLib.Tests
{
	public class InteropTests
	{
		[Fact]
		public void EachCallKeepsItsDispIdAndTheEventInterfaceExists()
		{
			MethodInfo[] methods = typeof(FtpCientOCXClass).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			Assert.Equal(28, methods.Length);
			foreach (MethodInfo method in methods)
			{
				int dispId = method.GetCustomAttribute<DispIdAttribute>().Value;
				Assert.Equal(dispId, typeof(_DFtpCientOCX).GetMethod(method.Name).GetCustomAttribute<DispIdAttribute>().Value);
				Assert.Equal(dispId, typeof(_DFtpCientOCXDispatch).GetMethod(method.Name).GetCustomAttribute<DispIdAttribute>().Value);
			}
			// ComSourceInterfaces keeps its interface names in one string separated by null
			// characters, so only the first name is taken.
			string source = typeof(FtpCientOCXClass).GetCustomAttribute<ComSourceInterfacesAttribute>().Value.Split('\0')[0];
			Assert.NotNull(typeof(FtpCientOCXClass).Assembly.GetType(source));
		}
	}
}
