/*
 * Forwards HTML table events to optional handler delegates, with one field per event and one
 * method per event. Each void method calls its delegate only when the field is non-null. Each bool
 * method returns its delegate's result, or false when the field is null, so an unset handler never
 * leads to a call through a null delegate. The constructor clears the cookie and every handler
 * field, which leaves the helper in that do-nothing state until fields are filled.
 * ClassInterface(None) stops an automatic COM class interface from being generated, and FHidden
 * marks the type as hidden in a type library.
 */
using System.Runtime.InteropServices;

namespace SSMSHTML
{
    // ---------------------------------------------------------------------
    // HTMLTableEvents2_SinkHelper
    // ---------------------------------------------------------------------
    /// <summary>
    /// Event sink implementation for objects supporting <b>HTMLTableEvents2</b> interface.
    /// </summary>
    /// <remarks>
    ///     Customers should not use HTMLTableEvents2_SinkHelper directly. HTMLTableEvents2_SinkHelper 
    ///     instances are created internally when you request to advise the event sink.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLTableEvents2_SinkHelper
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        internal HTMLTableEvents2_SinkHelper()
        {
            // The cookie starts at zero and each handler field at null. A fresh helper therefore
            // ignores every void event and answers false to every bool event until a delegate is
            // stored in the matching field.
            m_dwCookie = 0;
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

        /// <summary>
        /// ondragleave returns nothing, so when m_ondragleaveDelegate is null the event is simply
        /// dropped and the caller gets no sign that no handler ran.
        /// </summary>
        public void ondragleave(IHTMLEventObj a)
        {
            if (m_ondragleaveDelegate != null)
            {
                m_ondragleaveDelegate(a);
                // The return only ends the method right after the single delegate call. No
                // statement follows it, so removing it would not change behaviour.
                return;
            }
        }

        /// <summary>
        /// Bool events hand back the delegate's own answer unchanged. For example, with
        /// m_ondropDelegate null, ondrop(a) yields false and a is never read.
        /// </summary>
        public bool ondrop(IHTMLEventObj a)
        {
            return (m_ondropDelegate != null) ? m_ondropDelegate(a) : false;
        }

        /// <summary>
        /// onbeforecut and oncut read separate fields, so a handler stored for one never fires for
        /// the other. Setting only m_oncutDelegate leaves onbeforecut returning false.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a)
        {
            return (m_onbeforecutDelegate != null) ? m_onbeforecutDelegate(a) : false;
        }

        public bool oncut(IHTMLEventObj a)
        {
            return (m_oncutDelegate != null) ? m_oncutDelegate(a) : false;
        }

        /// <summary>
        /// The copy pair works like the cut pair: each method checks only its own field, and an
        /// unset field gives false.
        /// </summary>
        public bool onbeforecopy(IHTMLEventObj a)
        {
            return (m_onbeforecopyDelegate != null) ? m_onbeforecopyDelegate(a) : false;
        }

        public bool oncopy(IHTMLEventObj a)
        {
            return (m_oncopyDelegate != null) ? m_oncopyDelegate(a) : false;
        }

        /// <summary>
        /// onbeforepaste and onpaste follow the same rule. A delegate returning true for
        /// onbeforepaste has no effect on what onpaste returns.
        /// </summary>
        public bool onbeforepaste(IHTMLEventObj a)
        {
            return (m_onbeforepasteDelegate != null) ? m_onbeforepasteDelegate(a) : false;
        }

        public bool onpaste(IHTMLEventObj a)
        {
            return (m_onpasteDelegate != null) ? m_onpasteDelegate(a) : false;
        }

        /// <summary>
        /// oncontextmenu returns false when m_oncontextmenuDelegate is null, and otherwise exactly
        /// what that delegate returns for a.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a)
        {
            return (m_oncontextmenuDelegate != null) ? m_oncontextmenuDelegate(a) : false;
        }

        /// <summary>
        /// The row and cell change events are void. Any value their delegates might produce is
        /// discarded here and never reaches the caller.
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
        /// This uses the same null check and single call as its neighbours, written on one line. It
        /// still does nothing when m_onreadystatechangeDelegate is null.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a)
        {
            if (m_onreadystatechangeDelegate != null) { m_onreadystatechangeDelegate(a); return; }
        }

        /// <summary>
        /// onlayoutcomplete and onpage are void forwards, so a missing delegate leaves both events
        /// without effect.
        /// </summary>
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

        /// <summary>
        /// Mouse enter and leave use separate fields. Registering only m_onmouseenterDelegate means
        /// onmouseleave calls are ignored.
        /// </summary>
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

        /// <summary>
        /// onactivate and ondeactivate are void. Their "before" counterparts below return the
        /// delegate's bool instead.
        /// </summary>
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
        /// onbeforedeactivate gives back the delegate's result, or false when
        /// m_onbeforedeactivateDelegate is null.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            return (m_onbeforedeactivateDelegate != null) ? m_onbeforedeactivateDelegate(a) : false;
        }

        public bool onbeforeactivate(IHTMLEventObj a)
        {
            return (m_onbeforeactivateDelegate != null) ? m_onbeforeactivateDelegate(a) : false;
        }

        /// <summary>
        /// onfocusin and onfocusout only forward the event object. They read no property of a and
        /// keep no state between calls.
        /// </summary>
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

        /// <summary>
        /// onmove is void while onmovestart returns a bool. With both fields unset, onmovestart
        /// yields false and onmove does nothing.
        /// </summary>
        public void onmove(IHTMLEventObj a)
        {
            if (m_onmoveDelegate != null)
            {
                m_onmoveDelegate(a);
                return;
            }
        }

        /// <summary>
        /// oncontrolselect returns false without a delegate. When one is set, its true or false is
        /// passed straight through.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a)
        {
            return (m_oncontrolselectDelegate != null) ? m_oncontrolselectDelegate(a) : false;
        }

        public bool onmovestart(IHTMLEventObj a)
        {
            return (m_onmovestartDelegate != null) ? m_onmovestartDelegate(a) : false;
        }

        /// <summary>
        /// onmoveend has no result, unlike onmovestart, so only the start of a move can report a
        /// value back.
        /// </summary>
        public void onmoveend(IHTMLEventObj a)
        {
            if (m_onmoveendDelegate != null)
            {
                m_onmoveendDelegate(a);
                return;
            }
        }

        /// <summary>
        /// onresizestart returns the delegate's bool, while onresizeend below is void. Setting only
        /// the end handler therefore leaves onresizestart returning false.
        /// </summary>
        public bool onresizestart(IHTMLEventObj a)
        {
            return (m_onresizestartDelegate != null) ? m_onresizestartDelegate(a) : false;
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
        /// onmousewheel follows the bool pattern: the delegate's result when set, false when
        /// m_onmousewheelDelegate is null.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a)
        {
            return (m_onmousewheelDelegate != null) ? m_onmousewheelDelegate(a) : false;
        }

        /// <summary>
        /// onhelp behaves the same way. With a handler that returns true, onhelp(a) returns true,
        /// and with none it returns false.
        /// </summary>
        public bool onhelp(IHTMLEventObj a)
        {
            return (m_onhelpDelegate != null) ? m_onhelpDelegate(a) : false;
        }

        /// <summary>
        /// Example: if m_onclickDelegate returns true for a, onclick returns true. If the field is
        /// null, the result is false and a is untouched. ondblclick below keeps its own separate
        /// field.
        /// </summary>
        public bool onclick(IHTMLEventObj a)
        {
            return (m_onclickDelegate != null) ? m_onclickDelegate(a) : false;
        }

        public bool ondblclick(IHTMLEventObj a)
        {
            return (m_ondblclickDelegate != null) ? m_ondblclickDelegate(a) : false;
        }

        /// <summary>
        /// Of the key events only onkeypress returns a value. onkeydown and onkeyup are void, so
        /// their delegates' outcome cannot reach the caller.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a)
        {
            return (m_onkeypressDelegate != null) ? m_onkeypressDelegate(a) : false;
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

        /// <summary>
        /// The mouse out, over, move, down and up events are all void forwards. Each one is
        /// silently ignored while its field is null.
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
        /// onselectstart returns the delegate's bool, or false when nothing is registered.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a)
        {
            return (m_onselectstartDelegate != null) ? m_onselectstartDelegate(a) : false;
        }

        /// <summary>
        /// onfilterchange is void, so it gives no result to its caller whether or not a delegate is
        /// set.
        /// </summary>
        public void onfilterchange(IHTMLEventObj a)
        {
            if (m_onfilterchangeDelegate != null)
            {
                m_onfilterchangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// ondragstart, ondrag, ondragenter and ondragover return bools, while ondragend and
        /// ondragleave are void. Only the first group can pass a delegate's answer back.
        /// </summary>
        public bool ondragstart(IHTMLEventObj a)
        {
            return (m_ondragstartDelegate != null) ? m_ondragstartDelegate(a) : false;
        }

        /// <summary>
        /// onbeforeupdate and onerrorupdate return the delegate's result or false, while
        /// onafterupdate in between is void.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return (m_onbeforeupdateDelegate != null) ? m_onbeforeupdateDelegate(a) : false;
        }

        public void onafterupdate(IHTMLEventObj a)
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate(a);
                return;
            }
        }

        public bool onerrorupdate(IHTMLEventObj a)
        {
            return (m_onerrorupdateDelegate != null) ? m_onerrorupdateDelegate(a) : false;
        }

        /// <summary>
        /// onrowexit returns a bool but onrowenter is void. An unset m_onrowexitDelegate makes
        /// onrowexit answer false.
        /// </summary>
        public bool onrowexit(IHTMLEventObj a)
        {
            return (m_onrowexitDelegate != null) ? m_onrowexitDelegate(a) : false;
        }

        public void onrowenter(IHTMLEventObj a)
        {
            if (m_onrowenterDelegate != null)
            {
                m_onrowenterDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The dataset changed, available and complete events are void. Each one only calls its own
        /// delegate when that delegate is present.
        /// </summary>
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

        /// <summary>
        /// onlosecapture forwards a unchanged and returns nothing, even when no delegate is set.
        /// </summary>
        public void onlosecapture(IHTMLEventObj a)
        {
            if (m_onlosecaptureDelegate != null)
            {
                m_onlosecaptureDelegate(a);
                return;
            }
        }

        /// <summary>
        /// onpropertychange passes the same event object through without inspecting it. Which
        /// property changed is left for the delegate to read from a.
        /// </summary>
        public void onpropertychange(IHTMLEventObj a)
        {
            if (m_onpropertychangeDelegate != null)
            {
                m_onpropertychangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// onscroll, onfocus, onblur and onresize use the void pattern: one call when the field is
        /// set, otherwise nothing.
        /// </summary>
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
        /// ondrag returns false when m_ondragDelegate is null, and otherwise the delegate's value
        /// for a.
        /// </summary>
        public bool ondrag(IHTMLEventObj a)
        {
            return (m_ondragDelegate != null) ? m_ondragDelegate(a) : false;
        }

        /// <summary>
        /// ondragend is the void end of a drag sequence, so its delegate cannot report a value
        /// back.
        /// </summary>
        public void ondragend(IHTMLEventObj a)
        {
            if (m_ondragendDelegate != null)
            {
                m_ondragendDelegate(a);
                return;
            }
        }

        /// <summary>
        /// ondragenter and ondragover each return their own delegate's bool, or false when that
        /// field is null. Neither depends on the other.
        /// </summary>
        public bool ondragenter(IHTMLEventObj a)
        {
            return (m_ondragenterDelegate != null) ? m_ondragenterDelegate(a) : false;
        }

        public bool ondragover(IHTMLEventObj a)
        {
            return (m_ondragoverDelegate != null) ? m_ondragoverDelegate(a) : false;
        }
    }
}
