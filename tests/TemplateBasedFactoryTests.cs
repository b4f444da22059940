/*
 * Uses a subclass that prefixes each template with a greeting to show that Create(key) builds from
 * the template now held under the key, and that duplicate or unknown keys throw.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Velnelia.Tests
{
	public class TemplateBasedFactoryTests
	{
		private class GreetingFactory : TemplateBasedFactory<string, int, string>
		{
			protected override string Create(string template)
			{
				return "Hello, " + template;
			}
		}

		[Fact]
		public void Create_BuildsFromTheTemplateHeldUnderTheKey()
		{
			GreetingFactory factory = new GreetingFactory();
			factory.Add(1, "Ann");
			factory.Add(2, "Bob");

			Assert.Equal("Hello, Bob", factory.Create(2));

			// Replacing an entry through Templates changes what later Create calls build.
			factory.Templates[2] = "Cid";
			Assert.Equal("Hello, Cid", factory.Create(2));
		}

		[Fact]
		public void DuplicateOrUnknownKey_Throws()
		{
			GreetingFactory factory = new GreetingFactory();
			factory.Add(1, "Ann");

			Assert.Throws<ArgumentException>(() => factory.Add(1, "Bob"));
			Assert.Throws<KeyNotFoundException>(() => factory.Create(2));
		}
	}
}
