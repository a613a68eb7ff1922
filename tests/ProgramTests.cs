using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DecToHexIn_TXT.Tests {
	public class ProgramTests {
		// xunit makes one instance a test, so each test has a fresh folder.
		readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		// Writes a header and the given lines to in.txt in the test's folder and runs the program's Main on it.
		string Run(params string[] lines) {
			Directory.CreateDirectory(dir);
			string input = Path.Combine(dir, "in.txt");
			File.WriteAllLines(input, new[] { "header" }.Concat(lines));
			Assembly.Load("DecToHexIn_TXT").EntryPoint.Invoke(null, new object[] { new[] { input } });
			return Path.Combine(dir, "in_hex.txt");
		}

		[Fact]
		public void WritesHexBesideTheInput() {
			string output = Run("10-300-1-2", "255-16-7-8-9");
			Assert.Equal("$0A, $01, $12C, $02, $FF, $07, $10, $08, ", File.ReadAllText(output));
			// The input is closed: nothing else holds it open.
			File.Open(Path.Combine(dir, "in.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
		}

		[Theory]
		[InlineData("1-2-3", typeof(ArgumentOutOfRangeException))]
		[InlineData("1-2-3-4-", typeof(FormatException))]
		public void BadLineThrowsAndKeepsTheLinesBefore(string line, Type expected) {
			var error = Assert.Throws<TargetInvocationException>(() => Run("10-300-1-2", line));
			Assert.IsType(expected, error.InnerException);
			Assert.StartsWith("$0A, $01, $12C, $02, ", File.ReadAllText(Path.Combine(dir, "in_hex.txt")));
		}
	}
}
