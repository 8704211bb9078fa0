/*
 * Runs the vgen entry point on temporary files and checks that it writes a trimmed version into a
 * Const class only for three-field input.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace VersionGenerator.Tests
{
	public class ProgramTests
	{
		private static string Run(string version, string existing)
		{
			string src = Path.GetTempFileName();
			string dst = Path.GetTempFileName();
			File.WriteAllText(src, version);
			File.WriteAllText(dst, existing);
			// Passes the source path and then the destination path as the program's arguments.
			Assembly.Load("vgen").EntryPoint.Invoke(null, new object[] { new[] { src, dst } });
			return File.ReadAllText(dst);
		}

		[Fact]
		public void WritesTrimmedVersionAsConst()
		{
			Assert.Equal("internal static class Const \r\n{\r\n\tinternal const string Version = \"2.4.1\";\r\n}\r\n", Run(" 2.4.1 : beta : 2026-12-01\nnext", "old"));
		}

		[Fact]
		public void LeavesOutputWhenNotThreeFields()
		{
			// Two fields or empty input must leave the destination unchanged.
			Assert.Equal("old", Run("2.4.1:beta", "old"));
			Assert.Equal("old", Run("", "old"));
		}
	}
}
