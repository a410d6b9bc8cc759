/*
 * Forwards each incoming call to an optional delegate field of the same name. Each public method
 * checks its own field and invokes it only when one is set. When nothing is set, the void methods
 * do nothing and the bool methods return false. The internal constructor starts every delegate at
 * null and m_dwCookie at 0, so no handler runs until a delegate is assigned.
 */
using System.Runtime.InteropServices;


namespace SSMSHTML
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed partial class HTMLDocumentEvents_SinkHelper
	{
		/// <summary>
		/// Void forwarders share one pattern. The null check turns a call with no delegate attached
		/// into a no-op instead of a NullReferenceException, and nothing is reported back to the
		/// caller.
		/// </summary>
		public void onfocusin()
		{
			if (m_onfocusinDelegate != null)
			{
				m_onfocusinDelegate();
				return;
			}
		}

		public void onfocusout()
		{
			if (m_onfocusoutDelegate != null)
			{
				m_onfocusoutDelegate();
				return;
			}
		}

		public void onactivate()
		{
			if (m_onactivateDelegate != null)
			{
				m_onactivateDelegate();
				return;
			}
		}

		public void ondeactivate()
		{
			if (m_ondeactivateDelegate != null)
			{
				m_ondeactivateDelegate();
				return;
			}
		}

		/// <summary>
		/// Bool forwarders rely on &amp;&amp; short-circuiting. With no delegate, the result is
		/// false and nothing is invoked. With a delegate, its own return value passes straight
		/// through: a delegate returning true makes this return true.
		/// </summary>
		public bool onbeforeactivate()
		{
			return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate();
		}

		public bool onbeforedeactivate()
		{
			return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate();
		}

		public bool onhelp()
		{
			return m_onhelpDelegate != null && m_onhelpDelegate();
		}

		/// <summary>
		/// The same false-by-default rule holds here. A caller gets true only when a delegate is
		/// attached and that delegate itself returns true.
		/// </summary>
		public bool onclick()
		{
			return m_onclickDelegate != null && m_onclickDelegate();
		}

		public bool ondblclick()
		{
			return m_ondblclickDelegate != null && m_ondblclickDelegate();
		}

		public void onkeydown()
		{
			if (m_onkeydownDelegate != null)
			{
				m_onkeydownDelegate();
				return;
			}
		}

		public void onkeyup()
		{
			if (m_onkeyupDelegate != null)
			{
				m_onkeyupDelegate();
				return;
			}
		}

		public bool onkeypress()
		{
			return m_onkeypressDelegate != null && m_onkeypressDelegate();
		}

		public void onmousedown()
		{
			if (m_onmousedownDelegate != null)
			{
				m_onmousedownDelegate();
				return;
			}
		}

		public void onmousemove()
		{
			if (m_onmousemoveDelegate != null)
			{
				m_onmousemoveDelegate();
				return;
			}
		}

		public void onmouseup()
		{
			if (m_onmouseupDelegate != null)
			{
				m_onmouseupDelegate();
				return;
			}
		}

		public void onmouseout()
		{
			if (m_onmouseoutDelegate != null)
			{
				m_onmouseoutDelegate();
				return;
			}
		}

		public void onmouseover()
		{
			if (m_onmouseoverDelegate != null)
			{
				m_onmouseoverDelegate();
				return;
			}
		}

		/// <summary>
		/// The result is the same whether the delegate is missing or present: the caller receives
		/// no value either way. Only the delegate's side effects differ.
		/// </summary>
		public void onreadystatechange()
		{
			if (m_onreadystatechangeDelegate != null)
			{
				m_onreadystatechangeDelegate();
				return;
			}
		}

		/// <summary>
		/// This method returns bool, unlike its companion onafterupdate below, which returns void.
		/// Only this one can pass a handler's answer back to the caller.
		/// </summary>
		public bool onbeforeupdate()
		{
			return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate();
		}

		public void onafterupdate()
		{
			if (m_onafterupdateDelegate != null)
			{
				m_onafterupdateDelegate();
				return;
			}
		}

		public bool onrowexit()
		{
			return m_onrowexitDelegate != null && m_onrowexitDelegate();
		}

		public void onrowenter()
		{
			if (m_onrowenterDelegate != null)
			{
				m_onrowenterDelegate();
				return;
			}
		}

		public bool ondragstart()
		{
			return m_ondragstartDelegate != null && m_ondragstartDelegate();
		}

		public bool onselectstart()
		{
			return m_onselectstartDelegate != null && m_onselectstartDelegate();
		}

		public bool onerrorupdate()
		{
			return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate();
		}

		/// <summary>
		/// As with the other bool forwarders, false is returned when no delegate is set. Any
		/// handler attached here must return its own bool to decide the result.
		/// </summary>
		public bool oncontextmenu()
		{
			return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate();
		}

		public bool onstop()
		{
			return m_onstopDelegate != null && m_onstopDelegate();
		}

		public void onrowsdelete()
		{
			if (m_onrowsdeleteDelegate != null)
			{
				m_onrowsdeleteDelegate();
				return;
			}
		}

		public void onrowsinserted()
		{
			if (m_onrowsinsertedDelegate != null)
			{
				m_onrowsinsertedDelegate();
				return;
			}
		}

		public void oncellchange()
		{
			if (m_oncellchangeDelegate != null)
			{
				m_oncellchangeDelegate();
				return;
			}
		}

		public void onpropertychange()
		{
			if (m_onpropertychangeDelegate != null)
			{
				m_onpropertychangeDelegate();
				return;
			}
		}

		public void ondatasetchanged()
		{
			if (m_ondatasetchangedDelegate != null)
			{
				m_ondatasetchangedDelegate();
				return;
			}
		}

		public void ondataavailable()
		{
			if (m_ondataavailableDelegate != null)
			{
				m_ondataavailableDelegate();
				return;
			}
		}

		public void ondatasetcomplete()
		{
			if (m_ondatasetcompleteDelegate != null)
			{
				m_ondatasetcompleteDelegate();
				return;
			}
		}

		public void onbeforeeditfocus()
		{
			if (m_onbeforeeditfocusDelegate != null)
			{
				m_onbeforeeditfocusDelegate();
				return;
			}
		}

		public void onselectionchange()
		{
			if (m_onselectionchangeDelegate != null)
			{
				m_onselectionchangeDelegate();
				return;
			}
		}

		public bool oncontrolselect()
		{
			return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate();
		}

		/// <summary>
		/// This is the last forwarder and follows the bool pattern. With m_onmousewheelDelegate
		/// null, the call yields false.
		/// </summary>
		public bool onmousewheel()
		{
			return m_onmousewheelDelegate != null && m_onmousewheelDelegate();
		}

		/// <summary>
		/// Being internal, this constructor lets only code in the same assembly create instances.
		/// Callers outside must go through whatever that code exposes.
		/// </summary>
		internal HTMLDocumentEvents_SinkHelper()
		{
			// m_dwCookie starts at 0 here. Nothing else in this class reads or changes it.
			m_dwCookie = 0;
			// Setting each delegate to null explicitly keeps every forwarder in its default state:
			// void methods do nothing and bool methods return false until a delegate is assigned.
			m_onfocusinDelegate = null;
			m_onfocusoutDelegate = null;
			m_onactivateDelegate = null;
			m_ondeactivateDelegate = null;
			m_onbeforeactivateDelegate = null;
			m_onbeforedeactivateDelegate = null;
			m_onhelpDelegate = null;
			m_onclickDelegate = null;
			m_ondblclickDelegate = null;
			m_onkeydownDelegate = null;
			m_onkeyupDelegate = null;
			m_onkeypressDelegate = null;
			m_onmousedownDelegate = null;
			m_onmousemoveDelegate = null;
			m_onmouseupDelegate = null;
			m_onmouseoutDelegate = null;
			m_onmouseoverDelegate = null;
			m_onreadystatechangeDelegate = null;
			m_onbeforeupdateDelegate = null;
			m_onafterupdateDelegate = null;
			m_onrowexitDelegate = null;
			m_onrowenterDelegate = null;
			m_ondragstartDelegate = null;
			m_onselectstartDelegate = null;
			m_onerrorupdateDelegate = null;
			m_oncontextmenuDelegate = null;
			m_onstopDelegate = null;
			m_onrowsdeleteDelegate = null;
			m_onrowsinsertedDelegate = null;
			m_oncellchangeDelegate = null;
			m_onpropertychangeDelegate = null;
			m_ondatasetchangedDelegate = null;
			m_ondataavailableDelegate = null;
			m_ondatasetcompleteDelegate = null;
			m_onbeforeeditfocusDelegate = null;
			m_onselectionchangeDelegate = null;
			m_oncontrolselectDelegate = null;
			m_onmousewheelDelegate = null;
		}
	}
}
