/*
 * Declares a small set of members of the browser DOM's COM interfaces, each as an IDispatch
 * interface with its GUID, so that a document object can be cast to them and called late bound.
 * Properties have only the accessors declared: scroll and borderStyle can only be set, scrollTop
 * can be read and set, and the rest can only be read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("Tests")]

namespace SSMSHTML
{
	[ComImport, Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLEventObj
	{
	}

	[ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }
	}

	[ComImport, Guid("3050F1D8-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLBodyElement
	{
		string scroll { set; }
	}

	[ComImport, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLElement
	{
		/// <summary>
		/// all comes back as object; casting it to IHTMLElementCollection gives length and item.
		/// </summary>
		object all { get; }
		int offsetHeight { get; }
		int offsetLeft { get; }
		IHTMLElement offsetParent { get; }
		int offsetTop { get; }
		int offsetWidth { get; }
		IHTMLElement parentElement { get; }
		IHTMLStyle style { get; }
		string tagName { get; }
	}

	[ComImport, Guid("3050F434-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLElement2
	{
		int clientHeight { get; }
		int clientWidth { get; }
		int scrollHeight { get; }
		int scrollTop { get; set; }
		int scrollWidth { get; }
	}

	[ComImport, Guid("3050F25E-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLStyle
	{
		string borderStyle { set; }
		string pageBreakAfter { get; }
		string pageBreakBefore { get; }
	}

	[ComImport, Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLElementCollection
	{
		int length { get; }
		/// <summary>
		/// name can be a name or a number, and index chooses among elements that share a name.
		/// </summary>
		object item(object name, object index);
	}

	/// <summary>
	/// Sequential with Pack = 4: two 4-byte ints take 8 bytes with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct _RemotableHandle
	{
		public int fContext;
		public int u;
	}
}
