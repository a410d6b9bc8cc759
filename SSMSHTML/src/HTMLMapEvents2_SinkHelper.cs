/*
 * Forwards COM events from the HTMLMapEvents2 interface to .NET delegates. The sink implements
 * HTMLMapEvents2, so each call made on that interface lands on the method here with the event's
 * name. Each method reads the matching public delegate field. If the field is set, it invokes it
 * with the same event object; if it is null, the call does nothing. Methods declared bool return
 * the delegate's result, or false when no delegate is attached. The only state is the cookie and
 * the delegate fields, all public and set empty by the internal constructor, so code in this
 * assembly creates the sink and whoever holds it wires handlers by assigning fields.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace SSMSHTML
{
	#region Sink helper class 

	/// <summary>
	/// HTMLMapEvents2_SinkHelper is a helper class that provides .NET event support
	/// for COM connectable objects that return an interface derived from IDispatch
	/// as the source of events.
	/// </summary>
	[
	TypeLibType(TypeLibTypeFlags.FHidden),
	ClassInterface(ClassInterfaceType.None)
	]
	public sealed class HTMLMapEvents2_SinkHelper : HTMLMapEvents2
	{
		#region Member variables

		/// <summary>
		/// Cookie value (from the call to IConnectionPoint::Advise).
		/// </summary>
		public int m_dwCookie;

		#region Event delegate variables

		/// <summary>
		/// Events delegates.
		/// </summary>

		public HTMLMapEvents2_ondragleaveEventHandler m_ondragleaveDelegate;
		/// <summary>
		/// Each delegate field, including the one just above, is the handler for the interface
		/// method with the same event name, and null means no handler. The fields are public plain
		/// fields, not C# events, so callers assign them directly: = replaces whatever was there,
		/// += combines handlers into one multicast delegate, and -= removes one, leaving null once
		/// the last is gone.
		/// </summary>
		public HTMLMapEvents2_ondropEventHandler m_ondropDelegate;
		public HTMLMapEvents2_onbeforecutEventHandler m_onbeforecutDelegate;
		public HTMLMapEvents2_oncutEventHandler m_oncutDelegate;
		public HTMLMapEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;
		public HTMLMapEvents2_oncopyEventHandler m_oncopyDelegate;
		public HTMLMapEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;
		public HTMLMapEvents2_onpasteEventHandler m_onpasteDelegate;
		public HTMLMapEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;
		public HTMLMapEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
		public HTMLMapEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
		public HTMLMapEvents2_oncellchangeEventHandler m_oncellchangeDelegate;
		public HTMLMapEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
		public HTMLMapEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
		public HTMLMapEvents2_onpageEventHandler m_onpageDelegate;
		public HTMLMapEvents2_onmouseenterEventHandler m_onmouseenterDelegate;
		public HTMLMapEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;
		public HTMLMapEvents2_onactivateEventHandler m_onactivateDelegate;
		public HTMLMapEvents2_ondeactivateEventHandler m_ondeactivateDelegate;
		public HTMLMapEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
		public HTMLMapEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
		public HTMLMapEvents2_onfocusinEventHandler m_onfocusinDelegate;
		public HTMLMapEvents2_onfocusoutEventHandler m_onfocusoutDelegate;
		public HTMLMapEvents2_onmoveEventHandler m_onmoveDelegate;
		public HTMLMapEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;
		public HTMLMapEvents2_onmovestartEventHandler m_onmovestartDelegate;
		public HTMLMapEvents2_onmoveendEventHandler m_onmoveendDelegate;
		public HTMLMapEvents2_onresizestartEventHandler m_onresizestartDelegate;
		public HTMLMapEvents2_onresizeendEventHandler m_onresizeendDelegate;
		public HTMLMapEvents2_onmousewheelEventHandler m_onmousewheelDelegate;
		public HTMLMapEvents2_onhelpEventHandler m_onhelpDelegate;
		public HTMLMapEvents2_onclickEventHandler m_onclickDelegate;
		public HTMLMapEvents2_ondblclickEventHandler m_ondblclickDelegate;
		public HTMLMapEvents2_onkeypressEventHandler m_onkeypressDelegate;
		public HTMLMapEvents2_onkeydownEventHandler m_onkeydownDelegate;
		public HTMLMapEvents2_onkeyupEventHandler m_onkeyupDelegate;
		public HTMLMapEvents2_onmouseoutEventHandler m_onmouseoutDelegate;
		public HTMLMapEvents2_onmouseoverEventHandler m_onmouseoverDelegate;
		public HTMLMapEvents2_onmousemoveEventHandler m_onmousemoveDelegate;
		public HTMLMapEvents2_onmousedownEventHandler m_onmousedownDelegate;
		public HTMLMapEvents2_onmouseupEventHandler m_onmouseupDelegate;
		public HTMLMapEvents2_onselectstartEventHandler m_onselectstartDelegate;
		public HTMLMapEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;
		public HTMLMapEvents2_ondragstartEventHandler m_ondragstartDelegate;
		public HTMLMapEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
		public HTMLMapEvents2_onafterupdateEventHandler m_onafterupdateDelegate;
		public HTMLMapEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;
		public HTMLMapEvents2_onrowexitEventHandler m_onrowexitDelegate;
		public HTMLMapEvents2_onrowenterEventHandler m_onrowenterDelegate;
		public HTMLMapEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
		public HTMLMapEvents2_ondataavailableEventHandler m_ondataavailableDelegate;
		public HTMLMapEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
		public HTMLMapEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;
		public HTMLMapEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;
		public HTMLMapEvents2_onscrollEventHandler m_onscrollDelegate;
		public HTMLMapEvents2_onfocusEventHandler m_onfocusDelegate;
		public HTMLMapEvents2_onblurEventHandler m_onblurDelegate;
		public HTMLMapEvents2_onresizeEventHandler m_onresizeDelegate;
		public HTMLMapEvents2_ondragEventHandler m_ondragDelegate;
		public HTMLMapEvents2_ondragendEventHandler m_ondragendDelegate;
		public HTMLMapEvents2_ondragenterEventHandler m_ondragenterDelegate;
		public HTMLMapEvents2_ondragoverEventHandler m_ondragoverDelegate;

		#endregion Event delegate variables

		#endregion Member variables

		#region constructor

		/// <summary>
		/// Internal, so only code inside this assembly can construct a sink.
		/// ClassInterfaceType.None means COM sees no generated class interface, only the
		/// implemented HTMLMapEvents2, and FHidden marks the type as hidden in the type library.
		/// </summary>
		internal HTMLMapEvents2_SinkHelper()
		{
			// Starts at zero before any connection exists. Nothing in this class reads or changes
			// it afterwards, so any later value is written by code outside the class.
			m_dwCookie = 0;

			// Reference-type fields are already null by default in C#; these lines spell out the
			// starting state. Until its field is assigned, every void event method below does
			// nothing and every bool one returns false.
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

		#endregion constructor

		#region Event handlers (HTMLMapEvents2 members)

		/// <summary>
		/// Void events all follow this shape: test the field, then invoke it with the event object
		/// as received. With no handler the call returns at once. An exception thrown by a handler
		/// is not caught here and leaves this method toward whoever raised the event.
		/// </summary>
		public void ondragleave(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_ondragleaveDelegate!=null)
			{
				m_ondragleaveDelegate(
					pEvtObj);
			}
			
		}

		/// <summary>
		/// Bool events return the handler's answer, or false when none is attached. With a
		/// multicast delegate every handler runs in order, but only the last one's return value
		/// comes back. For example, if a handler returning true is combined with one returning
		/// false, this method returns false.
		/// </summary>
		public bool ondrop(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_ondropDelegate == null)?false:m_ondropDelegate(
					pEvtObj);
			
		}

		/// <summary>
		/// Same bool shape as ondrop. Because false is also what a missing handler yields, a caller
		/// of this method cannot tell "no handler attached" apart from "handler returned false".
		/// </summary>
		public bool onbeforecut(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onbeforecutDelegate == null)?false:m_onbeforecutDelegate(
					pEvtObj);
			
		}

		/// <summary>
		/// The sink never reads the event object itself; it hands the same reference straight to
		/// the handler, which works on the object the event source supplied.
		/// </summary>
		public bool oncut(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_oncutDelegate == null)?false:m_oncutDelegate(
					pEvtObj);
			
		}

		public bool onbeforecopy(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onbeforecopyDelegate == null)?false:m_onbeforecopyDelegate(
					pEvtObj);
			
		}

		public bool oncopy(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_oncopyDelegate == null)?false:m_oncopyDelegate(
					pEvtObj);
			
		}

		/// <summary>
		/// A before-event and its matching event, here onbeforepaste and onpaste, use separate
		/// fields, so attaching a handler to one does not attach it to the other.
		/// </summary>
		public bool onbeforepaste(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onbeforepasteDelegate == null)?false:m_onbeforepasteDelegate(
					pEvtObj);
			
		}

		public bool onpaste(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onpasteDelegate == null)?false:m_onpasteDelegate(
					pEvtObj);
			
		}

		public bool oncontextmenu(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_oncontextmenuDelegate == null)?false:m_oncontextmenuDelegate(
					pEvtObj);
			
		}

		/// <summary>
		/// Begins a run of void methods: whatever the delegate might return is discarded, and the
		/// interface call itself reports nothing back.
		/// </summary>
		public void onrowsdelete(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onrowsdeleteDelegate!=null)
			{
				m_onrowsdeleteDelegate(
					pEvtObj);
			}
			
		}

		public void onrowsinserted(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onrowsinsertedDelegate!=null)
			{
				m_onrowsinsertedDelegate(
					pEvtObj);
			}
			
		}

		public void oncellchange(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_oncellchangeDelegate!=null)
			{
				m_oncellchangeDelegate(
					pEvtObj);
			}
			
		}

		/// <summary>
		/// Like the other void methods, this does nothing when no handler is set, so an unwired
		/// sink silently ignores the event.
		/// </summary>
		public void onreadystatechange(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onreadystatechangeDelegate!=null)
			{
				m_onreadystatechangeDelegate(
					pEvtObj);
			}
			
		}

		public void onlayoutcomplete(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onlayoutcompleteDelegate!=null)
			{
				m_onlayoutcompleteDelegate(
					pEvtObj);
			}
			
		}

		public void onpage(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onpageDelegate!=null)
			{
				m_onpageDelegate(
					pEvtObj);
			}
			
		}

		public void onmouseenter(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmouseenterDelegate!=null)
			{
				m_onmouseenterDelegate(
					pEvtObj);
			}
			
		}

		public void onmouseleave(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmouseleaveDelegate!=null)
			{
				m_onmouseleaveDelegate(
					pEvtObj);
			}
			
		}

		public void onactivate(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onactivateDelegate!=null)
			{
				m_onactivateDelegate(
					pEvtObj);
			}
			
		}

		public void ondeactivate(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_ondeactivateDelegate!=null)
			{
				m_ondeactivateDelegate(
					pEvtObj);
			}
			
		}

		/// <summary>
		/// onbeforedeactivate and onbeforeactivate return bool, while ondeactivate and onactivate
		/// above are void. Each return shape is fixed by the HTMLMapEvents2 method this class
		/// implements, not by the event's name.
		/// </summary>
		public bool onbeforedeactivate(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onbeforedeactivateDelegate == null)?false:m_onbeforedeactivateDelegate(
					pEvtObj);
			
		}

		public bool onbeforeactivate(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onbeforeactivateDelegate == null)?false:m_onbeforeactivateDelegate(
					pEvtObj);
			
		}

		public void onfocusin(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onfocusinDelegate!=null)
			{
				m_onfocusinDelegate(
					pEvtObj);
			}
			
		}

		public void onfocusout(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onfocusoutDelegate!=null)
			{
				m_onfocusoutDelegate(
					pEvtObj);
			}
			
		}

		public void onmove(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmoveDelegate!=null)
			{
				m_onmoveDelegate(
					pEvtObj);
			}
			
		}

		/// <summary>
		/// oncontrolselect, onmovestart and onresizestart return bool, while their counterparts
		/// onmove, onmoveend and onresizeend are void. Only the start events can hand a handler's
		/// value back.
		/// </summary>
		public bool oncontrolselect(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_oncontrolselectDelegate == null)?false:m_oncontrolselectDelegate(
					pEvtObj);
			
		}

		public bool onmovestart(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onmovestartDelegate == null)?false:m_onmovestartDelegate(
					pEvtObj);
			
		}

		public void onmoveend(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmoveendDelegate!=null)
			{
				m_onmoveendDelegate(
					pEvtObj);
			}
			
		}

		public bool onresizestart(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onresizestartDelegate == null)?false:m_onresizestartDelegate(
					pEvtObj);
			
		}

		public void onresizeend(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onresizeendDelegate!=null)
			{
				m_onresizeendDelegate(
					pEvtObj);
			}
			
		}

		public bool onmousewheel(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onmousewheelDelegate == null)?false:m_onmousewheelDelegate(
					pEvtObj);
			
		}

		public bool onhelp(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onhelpDelegate == null)?false:m_onhelpDelegate(
					pEvtObj);
			
		}

		/// <summary>
		/// onclick and ondblclick return bool, whereas onmousedown, onmouseup, onmousemove,
		/// onmouseover and onmouseout further down are void. Only some mouse events carry a
		/// handler's result back to the caller.
		/// </summary>
		public bool onclick(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onclickDelegate == null)?false:m_onclickDelegate(
					pEvtObj);
			
		}

		public bool ondblclick(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_ondblclickDelegate == null)?false:m_ondblclickDelegate(
					pEvtObj);
			
		}

		public bool onkeypress(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onkeypressDelegate == null)?false:m_onkeypressDelegate(
					pEvtObj);
			
		}

		/// <summary>
		/// onkeypress returns bool but onkeydown and onkeyup are void, so a handler assigned to
		/// m_onkeydownDelegate has no way to send a value back through this sink.
		/// </summary>
		public void onkeydown(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onkeydownDelegate!=null)
			{
				m_onkeydownDelegate(
					pEvtObj);
			}
			
		}

		public void onkeyup(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onkeyupDelegate!=null)
			{
				m_onkeyupDelegate(
					pEvtObj);
			}
			
		}

		public void onmouseout(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmouseoutDelegate!=null)
			{
				m_onmouseoutDelegate(
					pEvtObj);
			}
			
		}

		public void onmouseover(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmouseoverDelegate!=null)
			{
				m_onmouseoverDelegate(
					pEvtObj);
			}
			
		}

		public void onmousemove(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmousemoveDelegate!=null)
			{
				m_onmousemoveDelegate(
					pEvtObj);
			}
			
		}

		public void onmousedown(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmousedownDelegate!=null)
			{
				m_onmousedownDelegate(
					pEvtObj);
			}
			
		}

		public void onmouseup(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onmouseupDelegate!=null)
			{
				m_onmouseupDelegate(
					pEvtObj);
			}
			
		}

		public bool onselectstart(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onselectstartDelegate == null)?false:m_onselectstartDelegate(
					pEvtObj);
			
		}

		public void onfilterchange(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onfilterchangeDelegate!=null)
			{
				m_onfilterchangeDelegate(
					pEvtObj);
			}
			
		}

		public bool ondragstart(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_ondragstartDelegate == null)?false:m_ondragstartDelegate(
					pEvtObj);
			
		}

		public bool onbeforeupdate(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onbeforeupdateDelegate == null)?false:m_onbeforeupdateDelegate(
					pEvtObj);
			
		}

		/// <summary>
		/// onbeforeupdate returns a value and onafterupdate does not. Assigning both fields runs
		/// two independent handlers, each only when its own interface method is called.
		/// </summary>
		public void onafterupdate(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onafterupdateDelegate!=null)
			{
				m_onafterupdateDelegate(
					pEvtObj);
			}
			
		}

		/// <summary>
		/// onerrorupdate uses the bool shape like onbeforeupdate, while onafterupdate between them
		/// is void. A missing handler yields false here too.
		/// </summary>
		public bool onerrorupdate(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onerrorupdateDelegate == null)?false:m_onerrorupdateDelegate(
					pEvtObj);
			
		}

		public bool onrowexit(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_onrowexitDelegate == null)?false:m_onrowexitDelegate(
					pEvtObj);
			
		}

		public void onrowenter(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onrowenterDelegate!=null)
			{
				m_onrowenterDelegate(
					pEvtObj);
			}
			
		}

		/// <summary>
		/// ondatasetchanged, ondataavailable and ondatasetcomplete each have their own field. A
		/// handler on one is not called for the others, even though all three take the same
		/// argument type.
		/// </summary>
		public void ondatasetchanged(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_ondatasetchangedDelegate!=null)
			{
				m_ondatasetchangedDelegate(
					pEvtObj);
			}
			
		}

		public void ondataavailable(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_ondataavailableDelegate!=null)
			{
				m_ondataavailableDelegate(
					pEvtObj);
			}
			
		}

		public void ondatasetcomplete(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_ondatasetcompleteDelegate!=null)
			{
				m_ondatasetcompleteDelegate(
					pEvtObj);
			}
			
		}

		public void onlosecapture(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onlosecaptureDelegate!=null)
			{
				m_onlosecaptureDelegate(
					pEvtObj);
			}
			
		}

		/// <summary>
		/// onpropertychange receives the same single event-object argument as every other method;
		/// the sink adds nothing to it before forwarding.
		/// </summary>
		public void onpropertychange(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onpropertychangeDelegate!=null)
			{
				m_onpropertychangeDelegate(
					pEvtObj);
			}
			
		}

		public void onscroll(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onscrollDelegate!=null)
			{
				m_onscrollDelegate(
					pEvtObj);
			}
			
		}

		public void onfocus(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onfocusDelegate!=null)
			{
				m_onfocusDelegate(
					pEvtObj);
			}
			
		}

		public void onblur(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onblurDelegate!=null)
			{
				m_onblurDelegate(
					pEvtObj);
			}
			
		}

		public void onresize(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_onresizeDelegate!=null)
			{
				m_onresizeDelegate(
					pEvtObj);
			}
			
		}

		/// <summary>
		/// ondrag returns bool while ondragend below is void. Of the other drag events, ondragleave
		/// is void and ondragstart, ondragenter and ondragover return bool.
		/// </summary>
		public bool ondrag(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_ondragDelegate == null)?false:m_ondragDelegate(
					pEvtObj);
			
		}

		public void ondragend(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			if(m_ondragendDelegate!=null)
			{
				m_ondragendDelegate(
					pEvtObj);
			}
			
		}

		public bool ondragenter(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_ondragenterDelegate == null)?false:m_ondragenterDelegate(
					pEvtObj);
			
		}

		/// <summary>
		/// Any new event added to this sink needs the same three parts: a delegate field, its null
		/// line in the constructor, and a forwarding method in the shape the interface declares.
		/// </summary>
		public bool ondragover(
						SSMSHTML.IHTMLEventObj /*in*/ pEvtObj)
		{
			return (m_ondragoverDelegate == null)?false:m_ondragoverDelegate(
					pEvtObj);
			
		}
		#endregion Event handlers
	}
	#endregion SinkHelper class
}
