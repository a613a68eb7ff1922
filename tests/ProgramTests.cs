using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DecToHexIn_TXT.Tests {
	public class ProgramTests {
		// Writes a header and the given lines to in.txt in a fresh folder and runs the program's Main on it.
		static string Run(params string[] lines) {
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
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
		}

		[Theory]
		[InlineData("1-2-3", typeof(ArgumentOutOfRangeException))]
		[InlineData("1-2-3-4-", typeof(FormatException))]
		public void BadLineThrows(string line, Type expected) {
			var error = Assert.Throws<TargetInvocationException>(() => Run(line));
			Assert.IsType(expected, error.InnerException);
		}
	}
}
