/*
 * Relays events from an HTML text input element to .NET delegates, with one optional delegate slot
 * per event. The constructor starts every slot empty and the cookie at zero, so a handler only
 * sees events that arrive after it has been stored in its slot. Each event method reads only its
 * own slot: when the slot holds a delegate, the event object is passed straight through, and when
 * it is empty the event is ignored. Methods declared bool return the delegate's result, or false
 * when no delegate is stored, so the caller always gets a value back. The class is exposed to COM
 * without a generated class interface and is hidden from type-library browsers.
 */
#nullable disable
using System.Runtime.InteropServices;

namespace SSMSHTML
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLInputTextElementEvents2_SinkHelper
	{
		/// <summary>
		/// Internal, so only code in this assembly can create the sink. Every slot begins null, so
		/// no event reaches .NET code until a delegate is assigned.
		/// </summary>
		internal HTMLInputTextElementEvents2_SinkHelper()
		{
			m_dwCookie = 0;
			// Clearing each slot repeats the default the runtime already gives fields. A null slot
			// is what every event method below tests to choose between forwarding the event and
			// doing nothing.
			m_onloadDelegate = null;
			m_onerrorDelegate = null;
			m_onabortDelegate = null;
			m_ondragleaveDelegate = null;
			m_ondropDelegate = null;
			m_onbeforecutDelegate = null;
			m_oncutDelegate = null;
			m_onbeforecopyDelegate = null;
			m_oncopyDelegate = null;
			m_onbeforepasteDelegate = null;
			m_onpasteDelegate = null;
			m_oncontextmenuDelegate = null;
			m_onrowsdeleteDelegate = null;
			m_onrowsinsertedDelegate = null;
			m_oncellchangeDelegate = null;
			m_onreadystatechangeDelegate = null;
			m_onlayoutcompleteDelegate = null;
			m_onpageDelegate = null;
			m_onmouseenterDelegate = null;
			m_onmouseleaveDelegate = null;
			m_onactivateDelegate = null;
			m_ondeactivateDelegate = null;
			m_onbeforedeactivateDelegate = null;
			m_onbeforeactivateDelegate = null;
			m_onfocusinDelegate = null;
			m_onfocusoutDelegate = null;
			m_onmoveDelegate = null;
			m_oncontrolselectDelegate = null;
			m_onmovestartDelegate = null;
			m_onmoveendDelegate = null;
			m_onresizestartDelegate = null;
			m_onresizeendDelegate = null;
			m_onmousewheelDelegate = null;
			m_onchangeDelegate = null;
			m_onselectDelegate = null;
			m_onhelpDelegate = null;
			m_onclickDelegate = null;
			m_ondblclickDelegate = null;
			m_onkeypressDelegate = null;
			m_onkeydownDelegate = null;
			m_onkeyupDelegate = null;
			m_onmouseoutDelegate = null;
			m_onmouseoverDelegate = null;
			m_onmousemoveDelegate = null;
			m_onmousedownDelegate = null;
			m_onmouseupDelegate = null;
			m_onselectstartDelegate = null;
			m_onfilterchangeDelegate = null;
			m_ondragstartDelegate = null;
			m_onbeforeupdateDelegate = null;
			m_onafterupdateDelegate = null;
			m_onerrorupdateDelegate = null;
			m_onrowexitDelegate = null;
			m_onrowenterDelegate = null;
			m_ondatasetchangedDelegate = null;
			m_ondataavailableDelegate = null;
			m_ondatasetcompleteDelegate = null;
			m_onlosecaptureDelegate = null;
			m_onpropertychangeDelegate = null;
			m_onscrollDelegate = null;
			m_onfocusDelegate = null;
			m_onblurDelegate = null;
			m_onresizeDelegate = null;
			m_ondragDelegate = null;
			m_ondragendDelegate = null;
			m_ondragenterDelegate = null;
			m_ondragoverDelegate = null;
		}

		/// <summary>
		/// Void events forward the event object and give nothing back. With no delegate stored, the
		/// call returns at once and an unhandled onload is silently dropped. Any exception thrown
		/// by the delegate propagates to whoever raised the event.
		/// </summary>
		public void onload(IHTMLEventObj a)
		{
			if (m_onloadDelegate != null)
			{
				m_onloadDelegate(a);
				// Leaves right after the handler runs, the same exit the method reaches when the
				// slot is empty.
				return;
			}
		}

		public void onerror(IHTMLEventObj a)
		{
			if (m_onerrorDelegate != null)
			{
				m_onerrorDelegate(a);
				return;
			}
		}

		public void onabort(IHTMLEventObj a)
		{
			if (m_onabortDelegate != null)
			{
				m_onabortDelegate(a);
				return;
			}
		}

		public void ondragleave(IHTMLEventObj a)
		{
			if (m_ondragleaveDelegate != null)
			{
				m_ondragleaveDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Bool events hand back the delegate's result unchanged. If the slot holds a multicast
		/// delegate, every target runs in order but only the last one's result is returned. For
		/// example, handlers answering true and then false yield false.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			if (m_ondropDelegate != null)
			{
				return m_ondropDelegate(a);
			}
			// Here default is false. An empty slot therefore answers false for ondrop, exactly as
			// a handler returning false would, and the caller cannot tell the two cases apart.
			return default;
		}

		public bool onbeforecut(IHTMLEventObj a)
		{
			if (m_onbeforecutDelegate != null)
			{
				return m_onbeforecutDelegate(a);
			}
			return default;
		}

		public bool oncut(IHTMLEventObj a)
		{
			if (m_oncutDelegate != null)
			{
				return m_oncutDelegate(a);
			}
			return default;
		}

		public bool onbeforecopy(IHTMLEventObj a)
		{
			if (m_onbeforecopyDelegate != null)
			{
				return m_onbeforecopyDelegate(a);
			}
			return default;
		}

		public bool oncopy(IHTMLEventObj a)
		{
			if (m_oncopyDelegate != null)
			{
				return m_oncopyDelegate(a);
			}
			return default;
		}

		public bool onbeforepaste(IHTMLEventObj a)
		{
			if (m_onbeforepasteDelegate != null)
			{
				return m_onbeforepasteDelegate(a);
			}
			return default;
		}

		public bool onpaste(IHTMLEventObj a)
		{
			if (m_onpasteDelegate != null)
			{
				return m_onpasteDelegate(a);
			}
			return default;
		}

		/// <summary>
		/// Follows the same bool pattern as ondrop. With no handler stored, the context-menu event
		/// gets false back rather than an error.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj a)
		{
			if (m_oncontextmenuDelegate != null)
			{
				return m_oncontextmenuDelegate(a);
			}
			return default;
		}

		public void onrowsdelete(IHTMLEventObj a)
		{
			if (m_onrowsdeleteDelegate != null)
			{
				m_onrowsdeleteDelegate(a);
				return;
			}
		}

		public void onrowsinserted(IHTMLEventObj a)
		{
			if (m_onrowsinsertedDelegate != null)
			{
				m_onrowsinsertedDelegate(a);
				return;
			}
		}

		public void oncellchange(IHTMLEventObj a)
		{
			if (m_oncellchangeDelegate != null)
			{
				m_oncellchangeDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Only the event object is forwarded. Anything else the handler needs must come from that
		/// object or from the handler's own state.
		/// </summary>
		public void onreadystatechange(IHTMLEventObj a)
		{
			if (m_onreadystatechangeDelegate != null)
			{
				m_onreadystatechangeDelegate(a);
				return;
			}
		}

		public void onlayoutcomplete(IHTMLEventObj a)
		{
			if (m_onlayoutcompleteDelegate != null)
			{
				m_onlayoutcompleteDelegate(a);
				return;
			}
		}

		public void onpage(IHTMLEventObj a)
		{
			if (m_onpageDelegate != null)
			{
				m_onpageDelegate(a);
				return;
			}
		}

		public void onmouseenter(IHTMLEventObj a)
		{
			if (m_onmouseenterDelegate != null)
			{
				m_onmouseenterDelegate(a);
				return;
			}
		}

		public void onmouseleave(IHTMLEventObj a)
		{
			if (m_onmouseleaveDelegate != null)
			{
				m_onmouseleaveDelegate(a);
				return;
			}
		}

		public void onactivate(IHTMLEventObj a)
		{
			if (m_onactivateDelegate != null)
			{
				m_onactivateDelegate(a);
				return;
			}
		}

		public void ondeactivate(IHTMLEventObj a)
		{
			if (m_ondeactivateDelegate != null)
			{
				m_ondeactivateDelegate(a);
				return;
			}
		}

		/// <summary>
		/// The before-variant returns bool while ondeactivate is void. Of this pair, only this step
		/// lets a handler send a value back to the caller.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			if (m_onbeforedeactivateDelegate != null)
			{
				return m_onbeforedeactivateDelegate(a);
			}
			return default;
		}

		/// <summary>
		/// Like onbeforedeactivate, this returns bool, whereas onactivate is void.
		/// </summary>
		public bool onbeforeactivate(IHTMLEventObj a)
		{
			if (m_onbeforeactivateDelegate != null)
			{
				return m_onbeforeactivateDelegate(a);
			}
			return default;
		}

		public void onfocusin(IHTMLEventObj a)
		{
			if (m_onfocusinDelegate != null)
			{
				m_onfocusinDelegate(a);
				return;
			}
		}

		public void onfocusout(IHTMLEventObj a)
		{
			if (m_onfocusoutDelegate != null)
			{
				m_onfocusoutDelegate(a);
				return;
			}
		}

		public void onmove(IHTMLEventObj a)
		{
			if (m_onmoveDelegate != null)
			{
				m_onmoveDelegate(a);
				return;
			}
		}

		public bool oncontrolselect(IHTMLEventObj a)
		{
			if (m_oncontrolselectDelegate != null)
			{
				return m_oncontrolselectDelegate(a);
			}
			return default;
		}

		public bool onmovestart(IHTMLEventObj a)
		{
			if (m_onmovestartDelegate != null)
			{
				return m_onmovestartDelegate(a);
			}
			return default;
		}

		/// <summary>
		/// onmovestart returns bool but onmoveend is void. The same split holds for onresizestart
		/// and onresizeend, so only the start of a move or resize carries a result.
		/// </summary>
		public void onmoveend(IHTMLEventObj a)
		{
			if (m_onmoveendDelegate != null)
			{
				m_onmoveendDelegate(a);
				return;
			}
		}

		public bool onresizestart(IHTMLEventObj a)
		{
			if (m_onresizestartDelegate != null)
			{
				return m_onresizestartDelegate(a);
			}
			return default;
		}

		public void onresizeend(IHTMLEventObj a)
		{
			if (m_onresizeendDelegate != null)
			{
				m_onresizeendDelegate(a);
				return;
			}
		}

		/// <summary>
		/// onmousewheel is the only mouse-named event here that returns bool. The enter, leave,
		/// over, out, move, down and up events are all void.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a)
		{
			if (m_onmousewheelDelegate != null)
			{
				return m_onmousewheelDelegate(a);
			}
			return default;
		}

		/// <summary>
		/// onchange returns bool while onselect below is void. The delegates stored in these two
		/// slots therefore have different types and cannot be swapped.
		/// </summary>
		public bool onchange(IHTMLEventObj a)
		{
			if (m_onchangeDelegate != null)
			{
				return m_onchangeDelegate(a);
			}
			return default;
		}

		public void onselect(IHTMLEventObj a)
		{
			if (m_onselectDelegate != null)
			{
				m_onselectDelegate(a);
				return;
			}
		}

		public bool onhelp(IHTMLEventObj a)
		{
			if (m_onhelpDelegate != null)
			{
				return m_onhelpDelegate(a);
			}
			return default;
		}

		/// <summary>
		/// onclick and ondblclick both return bool, unlike the void mouse button events onmousedown
		/// and onmouseup.
		/// </summary>
		public bool onclick(IHTMLEventObj a)
		{
			if (m_onclickDelegate != null)
			{
				return m_onclickDelegate(a);
			}
			return default;
		}

		public bool ondblclick(IHTMLEventObj a)
		{
			if (m_ondblclickDelegate != null)
			{
				return m_ondblclickDelegate(a);
			}
			return default;
		}

		/// <summary>
		/// Of the three key events, only onkeypress returns bool. onkeydown and onkeyup are void,
		/// so a key handler can pass a value back only through this method.
		/// </summary>
		public bool onkeypress(IHTMLEventObj a)
		{
			if (m_onkeypressDelegate != null)
			{
				return m_onkeypressDelegate(a);
			}
			return default;
		}

		public void onkeydown(IHTMLEventObj a)
		{
			if (m_onkeydownDelegate != null)
			{
				m_onkeydownDelegate(a);
				return;
			}
		}

		public void onkeyup(IHTMLEventObj a)
		{
			if (m_onkeyupDelegate != null)
			{
				m_onkeyupDelegate(a);
				return;
			}
		}

		public void onmouseout(IHTMLEventObj a)
		{
			if (m_onmouseoutDelegate != null)
			{
				m_onmouseoutDelegate(a);
				return;
			}
		}

		public void onmouseover(IHTMLEventObj a)
		{
			if (m_onmouseoverDelegate != null)
			{
				m_onmouseoverDelegate(a);
				return;
			}
		}

		public void onmousemove(IHTMLEventObj a)
		{
			if (m_onmousemoveDelegate != null)
			{
				m_onmousemoveDelegate(a);
				return;
			}
		}

		public void onmousedown(IHTMLEventObj a)
		{
			if (m_onmousedownDelegate != null)
			{
				m_onmousedownDelegate(a);
				return;
			}
		}

		public void onmouseup(IHTMLEventObj a)
		{
			if (m_onmouseupDelegate != null)
			{
				m_onmouseupDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Returns bool and answers false when empty, like the other bool events.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a)
		{
			if (m_onselectstartDelegate != null)
			{
				return m_onselectstartDelegate(a);
			}
			return default;
		}

		public void onfilterchange(IHTMLEventObj a)
		{
			if (m_onfilterchangeDelegate != null)
			{
				m_onfilterchangeDelegate(a);
				return;
			}
		}

		public bool ondragstart(IHTMLEventObj a)
		{
			if (m_ondragstartDelegate != null)
			{
				return m_ondragstartDelegate(a);
			}
			return default;
		}

		public bool onbeforeupdate(IHTMLEventObj a)
		{
			if (m_onbeforeupdateDelegate != null)
			{
				return m_onbeforeupdateDelegate(a);
			}
			return default;
		}

		public void onafterupdate(IHTMLEventObj a)
		{
			if (m_onafterupdateDelegate != null)
			{
				m_onafterupdateDelegate(a);
				return;
			}
		}

		/// <summary>
		/// onerrorupdate and onbeforeupdate return bool, while onafterupdate is void. A handler can
		/// pass a value back before or on a failed update, but not after a successful one.
		/// </summary>
		public bool onerrorupdate(IHTMLEventObj a)
		{
			if (m_onerrorupdateDelegate != null)
			{
				return m_onerrorupdateDelegate(a);
			}
			return default;
		}

		/// <summary>
		/// onrowexit returns bool while onrowenter below is void. The row data events that follow
		/// (dataset changed, data available and dataset complete) are also void.
		/// </summary>
		public bool onrowexit(IHTMLEventObj a)
		{
			if (m_onrowexitDelegate != null)
			{
				return m_onrowexitDelegate(a);
			}
			return default;
		}

		public void onrowenter(IHTMLEventObj a)
		{
			if (m_onrowenterDelegate != null)
			{
				m_onrowenterDelegate(a);
				return;
			}
		}

		public void ondatasetchanged(IHTMLEventObj a)
		{
			if (m_ondatasetchangedDelegate != null)
			{
				m_ondatasetchangedDelegate(a);
				return;
			}
		}

		public void ondataavailable(IHTMLEventObj a)
		{
			if (m_ondataavailableDelegate != null)
			{
				m_ondataavailableDelegate(a);
				return;
			}
		}

		public void ondatasetcomplete(IHTMLEventObj a)
		{
			if (m_ondatasetcompleteDelegate != null)
			{
				m_ondatasetcompleteDelegate(a);
				return;
			}
		}

		public void onlosecapture(IHTMLEventObj a)
		{
			if (m_onlosecaptureDelegate != null)
			{
				m_onlosecaptureDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Forwards the event object untouched. Nothing in this method inspects which property
		/// changed.
		/// </summary>
		public void onpropertychange(IHTMLEventObj a)
		{
			if (m_onpropertychangeDelegate != null)
			{
				m_onpropertychangeDelegate(a);
				return;
			}
		}

		public void onscroll(IHTMLEventObj a)
		{
			if (m_onscrollDelegate != null)
			{
				m_onscrollDelegate(a);
				return;
			}
		}

		public void onfocus(IHTMLEventObj a)
		{
			if (m_onfocusDelegate != null)
			{
				m_onfocusDelegate(a);
				return;
			}
		}

		public void onblur(IHTMLEventObj a)
		{
			if (m_onblurDelegate != null)
			{
				m_onblurDelegate(a);
				return;
			}
		}

		public void onresize(IHTMLEventObj a)
		{
			if (m_onresizeDelegate != null)
			{
				m_onresizeDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Among the drag events, ondrag, ondragenter, ondragover, ondragstart and ondrop return
		/// bool, while ondragleave and ondragend are void.
		/// </summary>
		public bool ondrag(IHTMLEventObj a)
		{
			if (m_ondragDelegate != null)
			{
				return m_ondragDelegate(a);
			}
			return default;
		}

		public void ondragend(IHTMLEventObj a)
		{
			if (m_ondragendDelegate != null)
			{
				m_ondragendDelegate(a);
				return;
			}
		}

		public bool ondragenter(IHTMLEventObj a)
		{
			if (m_ondragenterDelegate != null)
			{
				return m_ondragenterDelegate(a);
			}
			return default;
		}

		public bool ondragover(IHTMLEventObj a)
		{
			if (m_ondragoverDelegate != null)
			{
				return m_ondragoverDelegate(a);
			}
			// An empty slot answers false here as well. Every bool event in this class falls back
			// to that same value when no handler is stored.
			return default;
		}
	}
}
