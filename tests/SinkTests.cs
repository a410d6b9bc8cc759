/*
 * Checks by reflection every *_SinkHelper type in the SSMSHTML assembly against its event
 * interface of the same name without the suffix. For each interface method the sink is called
 * first with its m_<Method>Delegate field null, when it must return false for bool methods, then
 * with a Handler delegate, which must be called once and whose true must come back.
 */
using System;
using System.Linq;
using System.Reflection;
using SSMSHTML;
using Xunit;

public class SinkTests
{
	// Stands for the handler a host sets; counts its calls.
	public class Handler
	{
		public int Calls;
		public bool Answer(IHTMLEventObj a) { Calls++; return true; }
		public void Note(IHTMLEventObj a) { Calls++; }
		public bool Answer0() { Calls++; return true; }
		public void Note0() { Calls++; }
	}

	// M1: MSHTML calls each sink through its event interface.
	[Fact]
	public void EverySinkHandsEachEventToItsOwnHandler()
	{
		// Exactly 15 sink types are expected, so an added or missing sink fails here.
		var sinks = typeof(HTMLMapEvents2_SinkHelper).Assembly.GetTypes().Where(t => t.Name.EndsWith("_SinkHelper")).ToList();
		Assert.Equal(15, sinks.Count);
		foreach (var t in sinks)
		{
			var iface = t.GetInterface(t.Name.Replace("_SinkHelper", ""));
			Assert.NotNull(iface);
			// True allows a non-public constructor.
			var sink = Activator.CreateInstance(t, true);
			foreach (var m in iface.GetMethods())
			{
				// Event methods take either no argument or one event object, for which null is
				// passed.
				var args = m.GetParameters().Length == 0 ? new object[0] : new object[] { null };
				bool isBool = m.ReturnType == typeof(bool);
				object r = m.Invoke(sink, args);
				if (isBool) Assert.False((bool)r, t.Name + "." + m.Name);

				var field = t.GetField("m_" + m.Name + "Delegate");
				var h = new Handler();
				// Picks the Handler method whose signature matches: Answer or Note by return type,
				// with a 0 suffix for no arguments.
				string target = (isBool ? "Answer" : "Note") + (args.Length == 0 ? "0" : "");
				field.SetValue(sink, Delegate.CreateDelegate(field.FieldType, h, target));
				r = m.Invoke(sink, args);
				Assert.True(h.Calls == 1, t.Name + "." + m.Name);
				if (isBool) Assert.True((bool)r, t.Name + "." + m.Name);
				// Clearing the field returns the sink to its unset state before the next method is
				// tried.
				field.SetValue(sink, null);
			}
		}
	}
}
