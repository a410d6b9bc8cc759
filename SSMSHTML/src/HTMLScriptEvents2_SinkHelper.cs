/*
 * Forwards HTML script events, each passed as an IHTMLEventObj, to per-event delegate fields.
 * Every handler method checks its own field and, when it is set, invokes it with the same event
 * object. Handlers declared bool hand the delegate's result back to the caller and return false
 * when no delegate is set; void handlers do nothing in that case. The internal constructor clears
 * every delegate field and sets m_dwCookie to 0, so a fresh instance forwards nothing until fields
 * are assigned. The class exposes no generated class interface (ClassInterfaceType.None) and its
 * type library entry is hidden.
 */
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;



namespace SSMSHTML
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLScriptEvents2_SinkHelper
	{
		/// <summary>
		/// Void handler pattern shared by every void method below: the event object goes to the
		/// matching delegate unchanged, and nothing is returned to the caller.
		/// </summary>
		public void ondragleave(IHTMLEventObj a)
		{
			// A null field means no listener, and the event is dropped silently. Once assigned,
			// the delegate receives every later ondragleave call.
			if (m_ondragleaveDelegate != null)
			{
				m_ondragleaveDelegate(a);
				// Leaves right after the delegate runs. Any exception thrown by the delegate is
				// not caught here and propagates to the code that raised the event.
				return;
			}
		}

		/// <summary>
		/// Bool handler pattern shared by every bool method below: the delegate's return value
		/// becomes this method's result.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			if (m_ondropDelegate != null)
			{
				return m_ondropDelegate(a);
			}
			// Fallback when nothing is listening. For example, ondrop with no delegate yields
			// false, while a delegate returning true makes ondrop return true.
			return false;
		}

		/// <summary>
		/// Same forwarding as ondrop. The caller sees exactly the delegate's answer, or false when
		/// the field is null.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj a)
		{
			if (m_onbeforecutDelegate != null)
			{
				return m_onbeforecutDelegate(a);
			}
			return false;
		}

		public bool oncut(IHTMLEventObj a)
		{
			if (m_oncutDelegate != null)
			{
				return m_oncutDelegate(a);
			}
			return false;
		}

		public bool onbeforecopy(IHTMLEventObj a)
		{
			if (m_onbeforecopyDelegate != null)
			{
				return m_onbeforecopyDelegate(a);
			}
			return false;
		}

		public bool oncopy(IHTMLEventObj a)
		{
			if (m_oncopyDelegate != null)
			{
				return m_oncopyDelegate(a);
			}
			return false;
		}

		public bool onbeforepaste(IHTMLEventObj a)
		{
			if (m_onbeforepasteDelegate != null)
			{
				return m_onbeforepasteDelegate(a);
			}
			return false;
		}

		public bool onpaste(IHTMLEventObj a)
		{
			if (m_onpasteDelegate != null)
			{
				return m_onpasteDelegate(a);
			}
			return false;
		}

		/// <summary>
		/// Context-menu events use the bool form, so the delegate's result, or false by default,
		/// reaches whoever raised the event.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj a)
		{
			if (m_oncontextmenuDelegate != null)
			{
				return m_oncontextmenuDelegate(a);
			}
			return false;
		}

		/// <summary>
		/// The row and cell events (onrowsdelete, onrowsinserted, oncellchange) use the void form,
		/// so their delegates cannot report a value back.
		/// </summary>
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
		/// onreadystatechange forwards the event object as is. Any state the delegate needs must be
		/// read from that object.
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
		/// The activation events come in both forms: onbeforedeactivate and onbeforeactivate return
		/// the delegate's bool, while onactivate and ondeactivate only notify.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			if (m_onbeforedeactivateDelegate != null)
			{
				return m_onbeforedeactivateDelegate(a);
			}
			return false;
		}

		public bool onbeforeactivate(IHTMLEventObj a)
		{
			if (m_onbeforeactivateDelegate != null)
			{
				return m_onbeforeactivateDelegate(a);
			}
			return false;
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

		/// <summary>
		/// The selection, move-start, resize-start and mouse-wheel handlers return the delegate's
		/// bool. Their matching end or plain events, such as onmoveend and onresizeend, are void.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj a)
		{
			if (m_oncontrolselectDelegate != null)
			{
				return m_oncontrolselectDelegate(a);
			}
			return false;
		}

		public bool onmovestart(IHTMLEventObj a)
		{
			if (m_onmovestartDelegate != null)
			{
				return m_onmovestartDelegate(a);
			}
			return false;
		}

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
			return false;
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
		/// With no delegate assigned, a wheel event yields false, the same default as every other
		/// bool handler here.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a)
		{
			if (m_onmousewheelDelegate != null)
			{
				return m_onmousewheelDelegate(a);
			}
			return false;
		}

		public void onerror(IHTMLEventObj a)
		{
			if (m_onerrorDelegate != null)
			{
				m_onerrorDelegate(a);
				return;
			}
		}

		/// <summary>
		/// The help, click, double-click and key-press handlers are bool. onkeydown and onkeyup
		/// below are void, so only key presses can pass a result back.
		/// </summary>
		public bool onhelp(IHTMLEventObj a)
		{
			if (m_onhelpDelegate != null)
			{
				return m_onhelpDelegate(a);
			}
			return false;
		}

		public bool onclick(IHTMLEventObj a)
		{
			if (m_onclickDelegate != null)
			{
				return m_onclickDelegate(a);
			}
			return false;
		}

		public bool ondblclick(IHTMLEventObj a)
		{
			if (m_ondblclickDelegate != null)
			{
				return m_ondblclickDelegate(a);
			}
			return false;
		}

		public bool onkeypress(IHTMLEventObj a)
		{
			if (m_onkeypressDelegate != null)
			{
				return m_onkeypressDelegate(a);
			}
			return false;
		}

		/// <summary>
		/// A void key handler: the delegate sees the event, but nothing it returns can reach the
		/// caller.
		/// </summary>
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

		/// <summary>
		/// The mouse movement and button handlers from here through onmouseup are all void and pass
		/// the event through unchanged.
		/// </summary>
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
		/// onselectstart is bool. A delegate returning false and a missing delegate give the caller
		/// the same result, so the two cases cannot be told apart from the return value.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a)
		{
			if (m_onselectstartDelegate != null)
			{
				return m_onselectstartDelegate(a);
			}
			return false;
		}

		public void onfilterchange(IHTMLEventObj a)
		{
			if (m_onfilterchangeDelegate != null)
			{
				m_onfilterchangeDelegate(a);
				return;
			}
		}

		/// <summary>
		/// The drag-start and update handlers follow the bool form. onafterupdate, onrowenter and
		/// the dataset events below are void.
		/// </summary>
		public bool ondragstart(IHTMLEventObj a)
		{
			if (m_ondragstartDelegate != null)
			{
				return m_ondragstartDelegate(a);
			}
			return false;
		}

		public bool onbeforeupdate(IHTMLEventObj a)
		{
			if (m_onbeforeupdateDelegate != null)
			{
				return m_onbeforeupdateDelegate(a);
			}
			return false;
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
		/// onerrorupdate and onrowexit return the delegate's bool, or false when their field is
		/// null.
		/// </summary>
		public bool onerrorupdate(IHTMLEventObj a)
		{
			if (m_onerrorupdateDelegate != null)
			{
				return m_onerrorupdateDelegate(a);
			}
			return false;
		}

		public bool onrowexit(IHTMLEventObj a)
		{
			if (m_onrowexitDelegate != null)
			{
				return m_onrowexitDelegate(a);
			}
			return false;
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
		/// onpropertychange forwards only the event object. Which property changed has to be read
		/// from that object by the delegate.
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
		/// The drag family mixes forms: ondrag, ondragenter and ondragover are bool, while
		/// ondragend above ondragenter and ondragleave at the top are void.
		/// </summary>
		public bool ondrag(IHTMLEventObj a)
		{
			if (m_ondragDelegate != null)
			{
				return m_ondragDelegate(a);
			}
			return false;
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
			return false;
		}

		public bool ondragover(IHTMLEventObj a)
		{
			if (m_ondragoverDelegate != null)
			{
				return m_ondragoverDelegate(a);
			}
			// Last handler. Like the others, it is a plain field read and invoke with no locking,
			// so assigning a field decides the outcome of the next call.
			return false;
		}

		/// <summary>
		/// Internal, so instances are created only inside this assembly, and callers attach
		/// behaviour by setting the delegate fields.
		/// </summary>
		internal HTMLScriptEvents2_SinkHelper()
		{
			// m_dwCookie starts at 0. No handler in this file reads it.
			m_dwCookie = 0;
			// Each delegate field is cleared explicitly so that every handler takes its
			// no-listener branch until a field is assigned. For a bool handler that branch means
			// false.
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
			m_onerrorDelegate = null;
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
			// After construction the instance is inert: each void handler does nothing, and each
			// bool handler returns false.
			m_ondragoverDelegate = null;
		}

	}





}
