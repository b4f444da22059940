/*
 * Abstracts writing one line of text, with an implementation that prints each message to the
 * console.
 */
using System;

namespace Velnelia
{
    public interface IMessageOutput
    {
        void WriteLine(string message);
    }

    public class ConsoleMessageOutput : IMessageOutput
    {
        public void WriteLine(string message)
        {
            Console.WriteLine(message);
        }
    }
}
