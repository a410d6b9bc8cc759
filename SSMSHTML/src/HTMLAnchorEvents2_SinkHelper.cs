/*
 * Receives the events of an HTML anchor element through the HTMLAnchorEvents2 interface and hands
 * each one to a matching delegate field, if one has been set. Methods without a return value do
 * nothing when their delegate is null. Methods returning bool answer false in that case, and
 * otherwise return whatever the delegate returns. The constructor sets every delegate to null and
 * m_dwCookie to 0, so a new instance ignores all events until delegates are assigned. The
 * attributes hide the class in type libraries and give it no generated class interface, so COM
 * callers reach it only through the interfaces it implements.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Security.Permissions;

namespace SSMSHTML
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class HTMLAnchorEvents2_SinkHelper : HTMLAnchorEvents2
    {
        /// <summary>
        /// Each void handler follows the same pattern: it tests its own delegate field and calls it
        /// only when the field is set. The event object is passed through unchanged, so the
        /// delegate sees exactly what the event source sent.
        /// </summary>
        public void ondragleave(IHTMLEventObj a)
        {
            // This test is required because the constructor leaves every delegate null. Invoking a
            // null delegate would throw a NullReferenceException back into the code that raised
            // the event.
            if (m_ondragleaveDelegate != null)
            {
                m_ondragleaveDelegate(a);
            }
        }

        /// <summary>
        /// Each bool handler uses the conditional operator instead of an if block, so it still has
        /// a value to return when no delegate is set. For example, with m_ondropDelegate
        /// unassigned, ondrop returns false. With a delegate that returns true, ondrop returns
        /// true.
        /// </summary>
        public bool ondrop(IHTMLEventObj a)
        {
            return ((m_ondropDelegate != null) ? m_ondropDelegate(a) : false);
        }

        /// <summary>
        /// Each clipboard step has its own delegate, including the paired before/after events for
        /// cut, copy and paste. A handler set for oncut therefore does not receive onbeforecut, and
        /// the reverse is also true; both must be assigned to see both events.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a)
        {
            return ((m_onbeforecutDelegate != null) ? m_onbeforecutDelegate(a) : false);
        }

        public bool oncut(IHTMLEventObj a)
        {
            return ((m_oncutDelegate != null) ? m_oncutDelegate(a) : false);
        }

        public bool onbeforecopy(IHTMLEventObj a)
        {
            return ((m_onbeforecopyDelegate != null) ? m_onbeforecopyDelegate(a) : false);
        }

        public bool oncopy(IHTMLEventObj a)
        {
            return ((m_oncopyDelegate != null) ? m_oncopyDelegate(a) : false);
        }

        public bool onbeforepaste(IHTMLEventObj a)
        {
            return ((m_onbeforepasteDelegate != null) ? m_onbeforepasteDelegate(a) : false);
        }

        public bool onpaste(IHTMLEventObj a)
        {
            return ((m_onpasteDelegate != null) ? m_onpasteDelegate(a) : false);
        }

        /// <summary>
        /// The menu event follows the bool pattern. Whatever m_oncontextmenuDelegate returns is the
        /// value the event source gets back. When no delegate is set, the source gets false.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a)
        {
            return ((m_oncontextmenuDelegate != null) ? m_oncontextmenuDelegate(a) : false);
        }

        /// <summary>
        /// The row and cell events (onrowsdelete, onrowsinserted, oncellchange) are void, so any
        /// result their delegates could produce is not passed back to the caller.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a)
        {
            if (m_onrowsdeleteDelegate != null)
            {
                m_onrowsdeleteDelegate(a);
            }
        }

        public void onrowsinserted(IHTMLEventObj a)
        {
            if (m_onrowsinsertedDelegate != null)
            {
                m_onrowsinsertedDelegate(a);
            }
        }

        public void oncellchange(IHTMLEventObj a)
        {
            if (m_oncellchangeDelegate != null)
            {
                m_oncellchangeDelegate(a);
            }
        }

        /// <summary>
        /// The state-change, layout and page events follow the void pattern. If no delegate is
        /// assigned, the call returns with no effect.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a)
        {
            if (m_onreadystatechangeDelegate != null)
            {
                m_onreadystatechangeDelegate(a);
            }
        }

        public void onlayoutcomplete(IHTMLEventObj a)
        {
            if (m_onlayoutcompleteDelegate != null)
            {
                m_onlayoutcompleteDelegate(a);
            }
        }

        public void onpage(IHTMLEventObj a)
        {
            if (m_onpageDelegate != null)
            {
                m_onpageDelegate(a);
            }
        }

        /// <summary>
        /// onmouseenter and onmouseleave use separate fields from onmouseover and onmouseout
        /// further down. Setting one pair does not route the other pair's events.
        /// </summary>
        public void onmouseenter(IHTMLEventObj a)
        {
            if (m_onmouseenterDelegate != null)
            {
                m_onmouseenterDelegate(a);
            }
        }

        public void onmouseleave(IHTMLEventObj a)
        {
            if (m_onmouseleaveDelegate != null)
            {
                m_onmouseleaveDelegate(a);
            }
        }

        public void onactivate(IHTMLEventObj a)
        {
            if (m_onactivateDelegate != null)
            {
                m_onactivateDelegate(a);
            }
        }

        public void ondeactivate(IHTMLEventObj a)
        {
            if (m_ondeactivateDelegate != null)
            {
                m_ondeactivateDelegate(a);
            }
        }

        /// <summary>
        /// Of the activation events, only the two "before" events return bool. onactivate and
        /// ondeactivate are void and give nothing back to the caller.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            return ((m_onbeforedeactivateDelegate != null) ? m_onbeforedeactivateDelegate(a) : false);
        }

        public bool onbeforeactivate(IHTMLEventObj a)
        {
            return ((m_onbeforeactivateDelegate != null) ? m_onbeforeactivateDelegate(a) : false);
        }

        public void onfocusin(IHTMLEventObj a)
        {
            if (m_onfocusinDelegate != null)
            {
                m_onfocusinDelegate(a);
            }
        }

        public void onfocusout(IHTMLEventObj a)
        {
            if (m_onfocusoutDelegate != null)
            {
                m_onfocusoutDelegate(a);
            }
        }

        public void onmove(IHTMLEventObj a)
        {
            if (m_onmoveDelegate != null)
            {
                m_onmoveDelegate(a);
            }
        }

        /// <summary>
        /// The control-select, move-start and resize-start events return bool, while their matching
        /// end events are void. Only the start of each action carries a result from the delegate
        /// back to the caller.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a)
        {
            return ((m_oncontrolselectDelegate != null) ? m_oncontrolselectDelegate(a) : false);
        }

        public bool onmovestart(IHTMLEventObj a)
        {
            return ((m_onmovestartDelegate != null) ? m_onmovestartDelegate(a) : false);
        }

        public void onmoveend(IHTMLEventObj a)
        {
            if (m_onmoveendDelegate != null)
            {
                m_onmoveendDelegate(a);
            }
        }

        public bool onresizestart(IHTMLEventObj a)
        {
            return ((m_onresizestartDelegate != null) ? m_onresizestartDelegate(a) : false);
        }

        public void onresizeend(IHTMLEventObj a)
        {
            if (m_onresizeendDelegate != null)
            {
                m_onresizeendDelegate(a);
            }
        }

        public bool onmousewheel(IHTMLEventObj a)
        {
            return ((m_onmousewheelDelegate != null) ? m_onmousewheelDelegate(a) : false);
        }

        public bool onhelp(IHTMLEventObj a)
        {
            return ((m_onhelpDelegate != null) ? m_onhelpDelegate(a) : false);
        }

        /// <summary>
        /// If several methods are combined into m_onclickDelegate, calling it runs them in order
        /// and returns only the last one's result. The results of the earlier methods are
        /// discarded.
        /// </summary>
        public bool onclick(IHTMLEventObj a)
        {
            return ((m_onclickDelegate != null) ? m_onclickDelegate(a) : false);
        }

        public bool ondblclick(IHTMLEventObj a)
        {
            return ((m_ondblclickDelegate != null) ? m_ondblclickDelegate(a) : false);
        }

        /// <summary>
        /// onkeypress returns bool, while onkeydown and onkeyup below are void. The interface
        /// decides which key events carry a result, so only a keypress delegate can send a value
        /// back.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a)
        {
            return ((m_onkeypressDelegate != null) ? m_onkeypressDelegate(a) : false);
        }

        public void onkeydown(IHTMLEventObj a)
        {
            if (m_onkeydownDelegate != null)
            {
                m_onkeydownDelegate(a);
            }
        }

        public void onkeyup(IHTMLEventObj a)
        {
            if (m_onkeyupDelegate != null)
            {
                m_onkeyupDelegate(a);
            }
        }

        public void onmouseout(IHTMLEventObj a)
        {
            if (m_onmouseoutDelegate != null)
            {
                m_onmouseoutDelegate(a);
            }
        }

        public void onmouseover(IHTMLEventObj a)
        {
            if (m_onmouseoverDelegate != null)
            {
                m_onmouseoverDelegate(a);
            }
        }

        public void onmousemove(IHTMLEventObj a)
        {
            if (m_onmousemoveDelegate != null)
            {
                m_onmousemoveDelegate(a);
            }
        }

        public void onmousedown(IHTMLEventObj a)
        {
            if (m_onmousedownDelegate != null)
            {
                m_onmousedownDelegate(a);
            }
        }

        public void onmouseup(IHTMLEventObj a)
        {
            if (m_onmouseupDelegate != null)
            {
                m_onmouseupDelegate(a);
            }
        }

        /// <summary>
        /// The selection-start and drag-start events follow the bool pattern. With no delegate
        /// assigned, they return false.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a)
        {
            return ((m_onselectstartDelegate != null) ? m_onselectstartDelegate(a) : false);
        }

        public void onfilterchange(IHTMLEventObj a)
        {
            if (m_onfilterchangeDelegate != null)
            {
                m_onfilterchangeDelegate(a);
            }
        }

        public bool ondragstart(IHTMLEventObj a)
        {
            return ((m_ondragstartDelegate != null) ? m_ondragstartDelegate(a) : false);
        }

        /// <summary>
        /// In the update events, onbeforeupdate and onerrorupdate return bool, while onafterupdate
        /// is void. onrowexit returns bool, while onrowenter is void.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return ((m_onbeforeupdateDelegate != null) ? m_onbeforeupdateDelegate(a) : false);
        }

        public void onafterupdate(IHTMLEventObj a)
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate(a);
            }
        }

        public bool onerrorupdate(IHTMLEventObj a)
        {
            return ((m_onerrorupdateDelegate != null) ? m_onerrorupdateDelegate(a) : false);
        }

        public bool onrowexit(IHTMLEventObj a)
        {
            return ((m_onrowexitDelegate != null) ? m_onrowexitDelegate(a) : false);
        }

        public void onrowenter(IHTMLEventObj a)
        {
            if (m_onrowenterDelegate != null)
            {
                m_onrowenterDelegate(a);
            }
        }

        /// <summary>
        /// The data-set events (changed, available, complete) are all void. The delegate is called
        /// only when it is non-null.
        /// </summary>
        public void ondatasetchanged(IHTMLEventObj a)
        {
            if (m_ondatasetchangedDelegate != null)
            {
                m_ondatasetchangedDelegate(a);
            }
        }

        public void ondataavailable(IHTMLEventObj a)
        {
            if (m_ondataavailableDelegate != null)
            {
                m_ondataavailableDelegate(a);
            }
        }

        public void ondatasetcomplete(IHTMLEventObj a)
        {
            if (m_ondatasetcompleteDelegate != null)
            {
                m_ondatasetcompleteDelegate(a);
            }
        }

        public void onlosecapture(IHTMLEventObj a)
        {
            if (m_onlosecaptureDelegate != null)
            {
                m_onlosecaptureDelegate(a);
            }
        }

        public void onpropertychange(IHTMLEventObj a)
        {
            if (m_onpropertychangeDelegate != null)
            {
                m_onpropertychangeDelegate(a);
            }
        }

        public void onscroll(IHTMLEventObj a)
        {
            if (m_onscrollDelegate != null)
            {
                m_onscrollDelegate(a);
            }
        }

        /// <summary>
        /// onfocus and onblur use separate fields from onfocusin and onfocusout above. Each event
        /// reaches only its own delegate.
        /// </summary>
        public void onfocus(IHTMLEventObj a)
        {
            if (m_onfocusDelegate != null)
            {
                m_onfocusDelegate(a);
            }
        }

        public void onblur(IHTMLEventObj a)
        {
            if (m_onblurDelegate != null)
            {
                m_onblurDelegate(a);
            }
        }

        public void onresize(IHTMLEventObj a)
        {
            if (m_onresizeDelegate != null)
            {
                m_onresizeDelegate(a);
            }
        }

        /// <summary>
        /// In the drag events, ondrag, ondragenter and ondragover return bool, while ondragend is
        /// void. Combined with ondragstart, ondragleave and ondrop above, each drag stage has its
        /// own field.
        /// </summary>
        public bool ondrag(IHTMLEventObj a)
        {
            return ((m_ondragDelegate != null) ? m_ondragDelegate(a) : false);
        }

        public void ondragend(IHTMLEventObj a)
        {
            if (m_ondragendDelegate != null)
            {
                m_ondragendDelegate(a);
            }
        }

        public bool ondragenter(IHTMLEventObj a)
        {
            return ((m_ondragenterDelegate != null) ? m_ondragenterDelegate(a) : false);
        }

        public bool ondragover(IHTMLEventObj a)
        {
            return ((m_ondragoverDelegate != null) ? m_ondragoverDelegate(a) : false);
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create an instance. After
        /// construction, every event call is a no-op until the owning code assigns the delegate
        /// fields.
        /// </summary>
        internal HTMLAnchorEvents2_SinkHelper()
        {
            // m_dwCookie starts at 0 together with the delegates. It is not read or changed by any
            // of the event methods.
            m_dwCookie = 0;
            // These null assignments give every delegate field the same value it would have by
            // default. They make it clear that no handler is attached at first, so each bool
            // handler returns false and each void handler does nothing.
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
            // m_ondragoverDelegate is the last of the delegate fields set here. Every field used
            // by an event method above is assigned in this list, so no handler starts out with a
            // delegate already attached.
            m_ondragoverDelegate = null;
        }
    }
}
