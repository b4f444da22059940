/*
 * Checks that ConsoleMessageOutput ends each message with Environment.NewLine and that the string
 * and char constants hold the same symbols.
 */
using System;
using System.IO;
using Xunit;

namespace Velnelia.Tests
{
	public class TextTests
	{
		[Fact]
		public void ConsoleMessageOutput_WritesEachMessageAsOneLine()
		{
			IMessageOutput output = new ConsoleMessageOutput();
			TextWriter original = Console.Out;
			StringWriter writer = new StringWriter();
			// Output is captured in a StringWriter, and finally restores Console.Out even if a
			// write throws.
			Console.SetOut(writer);
			try
			{
				output.WriteLine("first");
				output.WriteLine("second");
			}
			finally
			{
				Console.SetOut(original);
			}

			Assert.Equal("first" + Environment.NewLine + "second" + Environment.NewLine, writer.ToString());
		}

		[Fact]
		public void StringAndCharConstants_HoldTheSameSymbols()
		{
			Assert.Equal(StringConstants.Pipe, CharConstants.PIPE.ToString());
			Assert.Equal(StringConstants.Space, CharConstants.SPACE.ToString());
			Assert.Equal(StringConstants.SingleQuotation, CharConstants.SINGLE_QUOTATION.ToString());
			Assert.Equal(StringConstants.DoubleQuotation, CharConstants.DOUBLE_QUOTATION.ToString());
		}
	}
}
