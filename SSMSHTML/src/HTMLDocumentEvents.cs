/*
 * Declares the HTML document's event interface for late-bound COM callbacks, a delegate type for
 * each event with the same signature, and a sink class holding a cookie and one delegate field per
 * event. Interface methods, delegate types and fields line up by event name, so a handler for an
 * event is stored in the field of that event's delegate type.
 */
using System.Runtime.InteropServices;

namespace SSMSHTML
{
	/// <summary>
	/// IDispatch only: a COM caller reaches these methods through IDispatch.Invoke, not through a
	/// vtable.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HTMLDocumentEvents
	{
		/// <summary>
		/// The four void focus and activation events only report. In the HTML DOM, a false result
		/// from a bool event such as onbeforeactivate cancels the default action.
		/// </summary>
		void onfocusin();
		void onfocusout();
		void onactivate();
		void ondeactivate();
		bool onbeforeactivate();
		bool onbeforedeactivate();
		/// <summary>
		/// Mouse and keyboard events split the same way: help, click, double click and key press
		/// return bool and can cancel, while the others only report.
		/// </summary>
		bool onhelp();
		bool onclick();
		bool ondblclick();
		void onkeydown();
		void onkeyup();
		bool onkeypress();
		void onmousedown();
		void onmousemove();
		void onmouseup();
		void onmouseout();
		void onmouseover();
		/// <summary>
		/// In the HTML DOM this fires as the document's readyState changes while it loads.
		/// </summary>
		void onreadystatechange();
		/// <summary>
		/// Data-binding events follow, up to ondatasetcomplete. onbeforeupdate, onrowexit and
		/// onerrorupdate return bool, so an update or a row change can be refused.
		/// </summary>
		bool onbeforeupdate();
		void onafterupdate();
		bool onrowexit();
		void onrowenter();
		/// <summary>
		/// Returning false from ondragstart or onselectstart keeps a drag or a text selection from
		/// starting.
		/// </summary>
		bool ondragstart();
		bool onselectstart();
		bool onerrorupdate();
		/// <summary>
		/// Returning false from oncontextmenu keeps the shortcut menu from showing.
		/// </summary>
		bool oncontextmenu();
		bool onstop();
		void onrowsdelete();
		void onrowsinserted();
		void oncellchange();
		void onpropertychange();
		void ondatasetchanged();
		void ondataavailable();
		void ondatasetcomplete();
		void onbeforeeditfocus();
		void onselectionchange();
		bool oncontrolselect();
		bool onmousewheel();
	}

	/// <summary>
	/// Each delegate copies its event's signature, void or bool, so only a handler of the matching
	/// kind can be stored in the sink's field. ComVisible(false) keeps these types out of what COM
	/// sees.
	/// </summary>
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onfocusinEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onfocusoutEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onactivateEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_ondeactivateEventHandler();
	/// <summary>
	/// The bool delegates let a handler return the cancel result for its event.
	/// </summary>
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onbeforeactivateEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onbeforedeactivateEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onhelpEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onclickEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_ondblclickEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onkeydownEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onkeyupEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onkeypressEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onmousedownEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onmousemoveEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onmouseupEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onmouseoutEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onmouseoverEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onreadystatechangeEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onbeforeupdateEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onafterupdateEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onrowexitEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onrowenterEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_ondragstartEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onselectstartEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onerrorupdateEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_oncontextmenuEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onstopEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onrowsdeleteEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onrowsinsertedEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_oncellchangeEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onpropertychangeEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_ondatasetchangedEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_ondataavailableEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_ondatasetcompleteEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onbeforeeditfocusEventHandler();
	[ComVisible(false)] public delegate void HTMLDocumentEvents_onselectionchangeEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_oncontrolselectEventHandler();
	[ComVisible(false)] public delegate bool HTMLDocumentEvents_onmousewheelEventHandler();

	public sealed partial class HTMLDocumentEvents_SinkHelper : HTMLDocumentEvents
	{
		public int m_dwCookie;
		/// <summary>
		/// One field per event, named after it; a null field means that no handler is stored for
		/// that event.
		/// </summary>
		public HTMLDocumentEvents_onfocusinEventHandler m_onfocusinDelegate;
		public HTMLDocumentEvents_onfocusoutEventHandler m_onfocusoutDelegate;
		public HTMLDocumentEvents_onactivateEventHandler m_onactivateDelegate;
		public HTMLDocumentEvents_ondeactivateEventHandler m_ondeactivateDelegate;
		public HTMLDocumentEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
		public HTMLDocumentEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
		public HTMLDocumentEvents_onhelpEventHandler m_onhelpDelegate;
		public HTMLDocumentEvents_onclickEventHandler m_onclickDelegate;
		public HTMLDocumentEvents_ondblclickEventHandler m_ondblclickDelegate;
		public HTMLDocumentEvents_onkeydownEventHandler m_onkeydownDelegate;
		public HTMLDocumentEvents_onkeyupEventHandler m_onkeyupDelegate;
		public HTMLDocumentEvents_onkeypressEventHandler m_onkeypressDelegate;
		public HTMLDocumentEvents_onmousedownEventHandler m_onmousedownDelegate;
		public HTMLDocumentEvents_onmousemoveEventHandler m_onmousemoveDelegate;
		public HTMLDocumentEvents_onmouseupEventHandler m_onmouseupDelegate;
		public HTMLDocumentEvents_onmouseoutEventHandler m_onmouseoutDelegate;
		public HTMLDocumentEvents_onmouseoverEventHandler m_onmouseoverDelegate;
		public HTMLDocumentEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
		public HTMLDocumentEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
		public HTMLDocumentEvents_onafterupdateEventHandler m_onafterupdateDelegate;
		public HTMLDocumentEvents_onrowexitEventHandler m_onrowexitDelegate;
		public HTMLDocumentEvents_onrowenterEventHandler m_onrowenterDelegate;
		public HTMLDocumentEvents_ondragstartEventHandler m_ondragstartDelegate;
		public HTMLDocumentEvents_onselectstartEventHandler m_onselectstartDelegate;
		public HTMLDocumentEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;
		public HTMLDocumentEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;
		public HTMLDocumentEvents_onstopEventHandler m_onstopDelegate;
		public HTMLDocumentEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
		public HTMLDocumentEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
		public HTMLDocumentEvents_oncellchangeEventHandler m_oncellchangeDelegate;
		public HTMLDocumentEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;
		public HTMLDocumentEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
		public HTMLDocumentEvents_ondataavailableEventHandler m_ondataavailableDelegate;
		public HTMLDocumentEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
		public HTMLDocumentEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;
		public HTMLDocumentEvents_onselectionchangeEventHandler m_onselectionchangeDelegate;
		public HTMLDocumentEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;
		public HTMLDocumentEvents_onmousewheelEventHandler m_onmousewheelDelegate;
	}
}
