/*
 * Carries no data and only types the counter's Stopped event.
 */
using System;

namespace Velnelia
{
	public class CounterStopEventArgs : EventArgs { }
}
