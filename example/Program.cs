/*
 * Drives two library pieces through a console output: a non-looping counter is updated until it
 * stops itself, then a template factory turns pipe-joined name and salutation pairs into
 * greetings.
 */
using System;

namespace Velnelia.Example
{
	/// <summary>
	/// Builds a greeting from a "name|salutation" template.
	/// </summary>
	public class GreetingFactory : TemplateBasedFactory<string, int, string>
	{
		protected override string Create(string template)
		{
			// A template without a pipe splits into one part, so parts[1] throws
			// IndexOutOfRangeException.
			string[] parts = template.Split(CharConstants.PIPE);

			// "World|Hello" gives Hello, a space, then World inside double quotes.
			return parts[1] + StringConstants.Space + StringConstants.DoubleQuotation + parts[0]
				+ StringConstants.DoubleQuotation;
		}
	}

	public static class Program
	{
		public static void Main()
		{
			IMessageOutput output = new ConsoleMessageOutput();

			// counter
			//----------------------------------------
			Counter counter = new Counter(3, 2, false);
			counter.Stopped += (sender, e) => output.WriteLine("stopped at count " + ((Counter)sender).Count);

			// The loop ends only after an Update clears Enabled, and Stopped fires inside that
			// Update, so the stop line prints before that update's own line.
			for (int update = 1; counter.Enabled; ++update)
			{
				counter.Update();
				output.WriteLine("update " + update + ": count " + counter.Count);
			}

			// factory
			//----------------------------------------
			GreetingFactory factory = new GreetingFactory();
			factory.Add(1, string.Join(StringConstants.Pipe, "World", "Hello"));
			factory.Add(2, string.Join(StringConstants.Pipe, "Monde", "Bonjour"));

			// Create(key) builds from the template stored under that key.
			foreach (int key in factory.Templates.Keys)
				output.WriteLine(key + ": " + factory.Create(key));
		}
	}
}
