/*
 * Forwards each event that arrives through the HTMLTextContainerEvents2 interface to a delegate
 * field for that event, and does nothing when that field is null. The methods have two shapes.
 * Void events only invoke their delegate. Bool events hand back the delegate's result, or false
 * when no delegate is set, because && stops before the call. The internal constructor sets
 * m_dwCookie to 0 and the delegate fields to null, so a new instance ignores events until code in
 * the same assembly assigns delegates. Each method reads only its own field, so handlers can be
 * set or cleared one event at a time.
 */
using System.Runtime.InteropServices;

namespace SSMSHTML {
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed partial class HTMLTextContainerEvents2_SinkHelper : HTMLTextContainerEvents2 {

		/// <summary>
		/// Void handlers like this give their caller no result, so a missing delegate and a
		/// delegate that does nothing look the same from outside.
		/// </summary>
		public void ondragleave(IHTMLEventObj a) {
			if(m_ondragleaveDelegate != null) {
				m_ondragleaveDelegate(a);
				return;
			}

	}

		/// <summary>
		/// With m_ondropDelegate null, the &amp;&amp; short-circuits and false is returned without
		/// a call. Otherwise the delegate's own bool passes through unchanged: a handler returning
		/// true makes ondrop return true.
		/// </summary>
		public bool ondrop(IHTMLEventObj a) {
			return (m_ondropDelegate != null) && m_ondropDelegate(a);
		}

		/// <summary>
		/// Same pattern as ondrop. The result is the delegate's answer, and false is the fallback
		/// when nothing is assigned.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj a) {
			return (m_onbeforecutDelegate != null) && m_onbeforecutDelegate(a);
		}

		public bool oncut(IHTMLEventObj a) {
			return (m_oncutDelegate != null) && m_oncutDelegate(a);
		}

		public bool onbeforecopy(IHTMLEventObj a) {
			return (m_onbeforecopyDelegate != null) && m_onbeforecopyDelegate(a);
		}

		public bool oncopy(IHTMLEventObj a) {
			return (m_oncopyDelegate != null) && m_oncopyDelegate(a);
		}

		public bool onbeforepaste(IHTMLEventObj a) {
			return (m_onbeforepasteDelegate != null) && m_onbeforepasteDelegate(a);
		}

		public bool onpaste(IHTMLEventObj a) {
			return (m_onpasteDelegate != null) && m_onpasteDelegate(a);
		}

		/// <summary>
		/// A caller of oncontextmenu gets false whenever no delegate is set, so it cannot tell "no
		/// handler" apart from a handler that returned false.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj a) {
			return (m_oncontextmenuDelegate != null) && m_oncontextmenuDelegate(a);
		}

		/// <summary>
		/// Forwards the event object unchanged. The delegate receives the same IHTMLEventObj
		/// reference the caller passed in.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a) {
			if(m_onrowsdeleteDelegate != null) {
				m_onrowsdeleteDelegate(a);
				return;
			}

	}

		public void onrowsinserted(IHTMLEventObj a) {
			if(m_onrowsinsertedDelegate != null) {
				m_onrowsinsertedDelegate(a);
				return;
			}
	}

		public void oncellchange(IHTMLEventObj a) {
			if(m_oncellchangeDelegate != null) {
				m_oncellchangeDelegate(a);
				return;
			}

	}

		/// <summary>
		/// Assigning m_onreadystatechangeDelegate is the only way to observe this event through
		/// this sink, since the method has no other effect.
		/// </summary>
		public void onreadystatechange(IHTMLEventObj a) {
			if(m_onreadystatechangeDelegate != null) {
				m_onreadystatechangeDelegate(a);
				return;
			}

	}

		public void onlayoutcomplete(IHTMLEventObj a) {
			if(m_onlayoutcompleteDelegate != null) {
				m_onlayoutcompleteDelegate(a);
				return;
			}

	}

		public void onpage(IHTMLEventObj a) {
			if(m_onpageDelegate != null) {
				m_onpageDelegate(a);
				return;
			}

	}

		public void onmouseenter(IHTMLEventObj a) {
			if(m_onmouseenterDelegate != null) {
				m_onmouseenterDelegate(a);
				return;
			}

	}

		public void onmouseleave(IHTMLEventObj a) {
			if(m_onmouseleaveDelegate != null) {
				m_onmouseleaveDelegate(a);
				return;
			}

	}

		/// <summary>
		/// The activate and focus handlers below are independent fields, so setting one of them
		/// does not route any other event.
		/// </summary>
		public void onactivate(IHTMLEventObj a) {
			if(m_onactivateDelegate != null) {
				m_onactivateDelegate(a);
				return;
			}

	}

		public void ondeactivate(IHTMLEventObj a) {
			if(m_ondeactivateDelegate != null) {
				m_ondeactivateDelegate(a);
				return;
			}

	}

		/// <summary>
		/// Bool-returning like onbeforeactivate, so a null delegate answers false rather than
		/// throwing.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a) {
			return (m_onbeforedeactivateDelegate != null) && m_onbeforedeactivateDelegate(a);
		}

		public bool onbeforeactivate(IHTMLEventObj a) {
			return (m_onbeforeactivateDelegate != null) && m_onbeforeactivateDelegate(a);
		}

		public void onfocusin(IHTMLEventObj a) {
			if(m_onfocusinDelegate != null) {
				m_onfocusinDelegate(a);
				return;
			}

	}

		public void onfocusout(IHTMLEventObj a) {
			if(m_onfocusoutDelegate != null) {
				m_onfocusoutDelegate(a);
				return;
			}

	}

		public void onmove(IHTMLEventObj a) {
			if(m_onmoveDelegate != null) {
				m_onmoveDelegate(a);
				return;
			}

	}

		/// <summary>
		/// The delegate is checked against null and then invoked. Only an assigned delegate runs,
		/// and its return value is the method's result.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj a) {
			return (m_oncontrolselectDelegate != null) && m_oncontrolselectDelegate(a);
		}

		public bool onmovestart(IHTMLEventObj a) {
			return (m_onmovestartDelegate != null) && m_onmovestartDelegate(a);
		}

		public void onmoveend(IHTMLEventObj a) {
			if(m_onmoveendDelegate != null) {
				m_onmoveendDelegate(a);
				return;
			}

	}

		/// <summary>
		/// Follows the same null-check-then-call rule. An unassigned m_onresizestartDelegate yields
		/// false.
		/// </summary>
		public bool onresizestart(IHTMLEventObj a) {
			return (m_onresizestartDelegate != null) && m_onresizestartDelegate(a);
		}

		public void onresizeend(IHTMLEventObj a) {
			if(m_onresizeendDelegate != null) {
				m_onresizeendDelegate(a);
				return;
			}

	}

		/// <summary>
		/// The mouse wheel is a bool event, unlike onmousemove and the other mouse events further
		/// down, which are void.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a) {
			return (m_onmousewheelDelegate != null) && m_onmousewheelDelegate(a);
		}

		public void onchange(IHTMLEventObj a) {
			if(m_onchangeDelegate != null) {
				m_onchangeDelegate(a);
				return;
			}

	}

		public void onselect(IHTMLEventObj a) {
			if(m_onselectDelegate != null) {
				m_onselectDelegate(a);
				return;
			}

	}

		public bool onhelp(IHTMLEventObj a) {
			return (m_onhelpDelegate != null) && m_onhelpDelegate(a);
		}

		/// <summary>
		/// The click and key-press handlers return the delegate's bool. Key down and key up below
		/// do not, so only their side effects matter.
		/// </summary>
		public bool onclick(IHTMLEventObj a) {
			return (m_onclickDelegate != null) && m_onclickDelegate(a);
		}

		public bool ondblclick(IHTMLEventObj a) {
			return (m_ondblclickDelegate != null) && m_ondblclickDelegate(a);
		}

		public bool onkeypress(IHTMLEventObj a) {
			return (m_onkeypressDelegate != null) && m_onkeypressDelegate(a);
		}

		/// <summary>
		/// Void event: the delegate is called for its effect, and nothing is reported back.
		/// </summary>
		public void onkeydown(IHTMLEventObj a) {
			if(m_onkeydownDelegate != null) {
				m_onkeydownDelegate(a);
				return;
			}

	}

		public void onkeyup(IHTMLEventObj a) {
			if(m_onkeyupDelegate != null) {
				m_onkeyupDelegate(a);
				return;
			}

	}

		public void onmouseout(IHTMLEventObj a) {
			if(m_onmouseoutDelegate != null) {
				m_onmouseoutDelegate(a);
				return;
			}

	}

		public void onmouseover(IHTMLEventObj a) {
			if(m_onmouseoverDelegate != null) {
				m_onmouseoverDelegate(a);
				return;
			}

	}

		public void onmousemove(IHTMLEventObj a) {
			if(m_onmousemoveDelegate != null) {
				m_onmousemoveDelegate(a);
				return;
			}

	}

		public void onmousedown(IHTMLEventObj a) {
			if(m_onmousedownDelegate != null) {
				m_onmousedownDelegate(a);
				return;
			}

	}

		public void onmouseup(IHTMLEventObj a) {
			if(m_onmouseupDelegate != null) {
				m_onmouseupDelegate(a);
				return;
			}

	}

		/// <summary>
		/// Returns false with no delegate assigned. With a delegate, its answer is returned as is.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a) {
			return (m_onselectstartDelegate != null) && m_onselectstartDelegate(a);
		}

		public void onfilterchange(IHTMLEventObj a) {
			if(m_onfilterchangeDelegate != null) {
				m_onfilterchangeDelegate(a);
				return;
			}

	}

		public bool ondragstart(IHTMLEventObj a) {
			return (m_ondragstartDelegate != null) && m_ondragstartDelegate(a);
		}

		/// <summary>
		/// onbeforeupdate and onerrorupdate return the delegate's result, while onafterupdate
		/// between them is void and returns nothing.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj a) {
			return (m_onbeforeupdateDelegate != null) && m_onbeforeupdateDelegate(a);
		}

		public void onafterupdate(IHTMLEventObj a) {
			if(m_onafterupdateDelegate != null) {
				m_onafterupdateDelegate(a);
				return;
			}

	}

		public bool onerrorupdate(IHTMLEventObj a) {
			return (m_onerrorupdateDelegate != null) && m_onerrorupdateDelegate(a);
		}

		/// <summary>
		/// onrowexit is bool-valued while onrowenter below is void, so only the exit side can
		/// return an answer.
		/// </summary>
		public bool onrowexit(IHTMLEventObj a) {
			return (m_onrowexitDelegate != null) && m_onrowexitDelegate(a);
		}

		public void onrowenter(IHTMLEventObj a) {
			if(m_onrowenterDelegate != null) {
				m_onrowenterDelegate(a);
				return;
			}

	}

		public void ondatasetchanged(IHTMLEventObj a) {
			if(m_ondatasetchangedDelegate != null) {
				m_ondatasetchangedDelegate(a);
				return;
			}

	}

		public void ondataavailable(IHTMLEventObj a) {
			if(m_ondataavailableDelegate != null) {
				m_ondataavailableDelegate(a);
				return;
			}

	}

		public void ondatasetcomplete(IHTMLEventObj a) {
			if(m_ondatasetcompleteDelegate != null) {
				m_ondatasetcompleteDelegate(a);
				return;
			}

	}

		public void onlosecapture(IHTMLEventObj a) {
			if(m_onlosecaptureDelegate != null) {
				m_onlosecaptureDelegate(a);
				return;
			}

	}

		/// <summary>
		/// The same event object is passed straight to m_onpropertychangeDelegate, and no fields of
		/// it are read here.
		/// </summary>
		public void onpropertychange(IHTMLEventObj a) {
			if(m_onpropertychangeDelegate != null) {
				m_onpropertychangeDelegate(a);
				return;
			}

	}

		public void onscroll(IHTMLEventObj a) {
			if(m_onscrollDelegate != null) {
				m_onscrollDelegate(a);
				return;
			}

	}

		public void onfocus(IHTMLEventObj a) {
			if(m_onfocusDelegate != null) {
				m_onfocusDelegate(a);
				return;
			}

	}

		public void onblur(IHTMLEventObj a) {
			if(m_onblurDelegate != null) {
				m_onblurDelegate(a);
				return;
			}

	}

		public void onresize(IHTMLEventObj a) {
			if(m_onresizeDelegate != null) {
				m_onresizeDelegate(a);
				return;
			}

	}

		/// <summary>
		/// ondrag, ondragenter and ondragover return a bool, while ondragend and ondragleave are
		/// void.
		/// </summary>
		public bool ondrag(IHTMLEventObj a) {
			return (m_ondragDelegate != null) && m_ondragDelegate(a);
		}

		public void ondragend(IHTMLEventObj a) {
			if(m_ondragendDelegate != null) {
				m_ondragendDelegate(a);
				return;
			}

	}

		public bool ondragenter(IHTMLEventObj a) {
			return (m_ondragenterDelegate != null) && m_ondragenterDelegate(a);
		}

		/// <summary>
		/// Last of the bool handlers: false when m_ondragoverDelegate is null, otherwise the
		/// delegate's result.
		/// </summary>
		public bool ondragover(IHTMLEventObj a) {
			return (m_ondragoverDelegate != null) && m_ondragoverDelegate(a);
		}

		/// <summary>
		/// Internal, so only code in this assembly can create the sink. It gives every handler
		/// above a known starting point: no delegates, and m_dwCookie at 0.
		/// </summary>
		internal HTMLTextContainerEvents2_SinkHelper() {
			// m_dwCookie is only initialized here. No method in this file reads or changes it.
			this.m_dwCookie = 0;
			// With this field and the ones after it null, each void handler does nothing and each
			// bool handler returns false until a delegate is assigned.
			this.m_ondragleaveDelegate = null;
			this.m_ondropDelegate = null;
			this.m_onbeforecutDelegate = null;
			this.m_oncutDelegate = null;
			this.m_onbeforecopyDelegate = null;
			this.m_oncopyDelegate = null;
			this.m_onbeforepasteDelegate = null;
			this.m_onpasteDelegate = null;
			this.m_oncontextmenuDelegate = null;
			this.m_onrowsdeleteDelegate = null;
			this.m_onrowsinsertedDelegate = null;
			this.m_oncellchangeDelegate = null;
			this.m_onreadystatechangeDelegate = null;
			this.m_onlayoutcompleteDelegate = null;
			this.m_onpageDelegate = null;
			this.m_onmouseenterDelegate = null;
			this.m_onmouseleaveDelegate = null;
			this.m_onactivateDelegate = null;
			this.m_ondeactivateDelegate = null;
			this.m_onbeforedeactivateDelegate = null;
			this.m_onbeforeactivateDelegate = null;
			this.m_onfocusinDelegate = null;
			this.m_onfocusoutDelegate = null;
			this.m_onmoveDelegate = null;
			this.m_oncontrolselectDelegate = null;
			this.m_onmovestartDelegate = null;
			this.m_onmoveendDelegate = null;
			this.m_onresizestartDelegate = null;
			this.m_onresizeendDelegate = null;
			this.m_onmousewheelDelegate = null;
			this.m_onchangeDelegate = null;
			this.m_onselectDelegate = null;
			this.m_onhelpDelegate = null;
			this.m_onclickDelegate = null;
			this.m_ondblclickDelegate = null;
			this.m_onkeypressDelegate = null;
			this.m_onkeydownDelegate = null;
			this.m_onkeyupDelegate = null;
			this.m_onmouseoutDelegate = null;
			this.m_onmouseoverDelegate = null;
			this.m_onmousemoveDelegate = null;
			this.m_onmousedownDelegate = null;
			this.m_onmouseupDelegate = null;
			this.m_onselectstartDelegate = null;
			this.m_onfilterchangeDelegate = null;
			this.m_ondragstartDelegate = null;
			this.m_onbeforeupdateDelegate = null;
			this.m_onafterupdateDelegate = null;
			this.m_onerrorupdateDelegate = null;
			this.m_onrowexitDelegate = null;
			this.m_onrowenterDelegate = null;
			this.m_ondatasetchangedDelegate = null;
			this.m_ondataavailableDelegate = null;
			this.m_ondatasetcompleteDelegate = null;
			this.m_onlosecaptureDelegate = null;
			this.m_onpropertychangeDelegate = null;
			this.m_onscrollDelegate = null;
			this.m_onfocusDelegate = null;
			this.m_onblurDelegate = null;
			this.m_onresizeDelegate = null;
			this.m_ondragDelegate = null;
			this.m_ondragendDelegate = null;
			this.m_ondragenterDelegate = null;
			// The final delegate reset. After it, no event handler in this instance calls anything
			// until a field is set.
			this.m_ondragoverDelegate = null;
			return;

		}
		}
	}
