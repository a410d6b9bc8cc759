/*
 * Adapts MSHTML label-element events, delivered through the HTMLLabelEvents2 interface, into calls
 * on per-event delegate fields held by this sink. Each interface method checks its matching
 * delegate field and invokes it with the event object when one is assigned. When no delegate is
 * assigned, methods returning void do nothing and methods returning bool report false. The
 * internal constructor starts every delegate at null and the cookie at 0, so the sink forwards
 * nothing until code in the same assembly fills in a field. ClassInterface None stops interop from
 * generating a class interface, so COM clients see only the implemented event interface, and
 * FHidden hides the type in the type library.
 */
namespace SSMSHTML
{
    #region Using Directives

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    #endregion


    #region HTMLLabelEvents2_SinkHelper Class

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLLabelEvents2_SinkHelper : HTMLLabelEvents2
	{
        /// <summary>
        /// Void-returning handler pattern: if a delegate is set it runs with the event object, and
        /// any exception it throws goes back to the caller of this interface method, which COM
        /// interop reports as a failure HRESULT; with no delegate the event is simply ignored.
        /// </summary>
        public void ondragleave(IHTMLEventObj pEvtObj)
        {
            if (m_ondragleaveDelegate != null)
                m_ondragleaveDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Bool-returning handler pattern: the delegate's result is passed straight back to the
        /// event source. If the delegate is multicast, C# returns only the value from the last
        /// handler in its invocation list, so earlier handlers' answers are discarded.
        /// </summary>
        public bool ondrop(IHTMLEventObj pEvtObj)
        {
            if (m_ondropDelegate != null)
                return m_ondropDelegate(pEvtObj);
            // False is what the source receives whenever nothing is attached; every bool method in
            // this sink uses that same default.
            return false;
        }

        /// <summary>
        /// The clipboard events (before-cut, cut, before-copy, copy, before-paste, paste) all share
        /// the bool pattern, so each one's attached handler decides the returned value
        /// independently of the others.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj pEvtObj)
        {
            if (m_onbeforecutDelegate != null)
                return m_onbeforecutDelegate(pEvtObj);
            return false;
        }

        public bool oncut(IHTMLEventObj pEvtObj)
        {
            if (m_oncutDelegate != null)
                return m_oncutDelegate(pEvtObj);
            return false;
        }

        public bool onbeforecopy(IHTMLEventObj pEvtObj)
        {
            if (m_onbeforecopyDelegate != null)
                return m_onbeforecopyDelegate(pEvtObj);
            return false;
        }

        public bool oncopy(IHTMLEventObj pEvtObj)
        {
            if (m_oncopyDelegate != null)
                return m_oncopyDelegate(pEvtObj);
            return false;
        }

        public bool onbeforepaste(IHTMLEventObj pEvtObj)
        {
            if (m_onbeforepasteDelegate != null)
                return m_onbeforepasteDelegate(pEvtObj);
            return false;
        }

        public bool onpaste(IHTMLEventObj pEvtObj)
        {
            if (m_onpasteDelegate != null)
                return m_onpasteDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// The context-menu event also returns the handler's bool, or false when no handler is
        /// attached.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj pEvtObj)
        {
            if (m_oncontextmenuDelegate != null)
                return m_oncontextmenuDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// The row and cell data events below pass only the event object; any information about
        /// which rows changed has to be read from that object by the handler.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj pEvtObj)
        {
            if (m_onrowsdeleteDelegate != null)
                m_onrowsdeleteDelegate(pEvtObj);
            return;
        }

        public void onrowsinserted(IHTMLEventObj pEvtObj)
        {
            if (m_onrowsinsertedDelegate != null)
                m_onrowsinsertedDelegate(pEvtObj);
            return;
        }

        public void oncellchange(IHTMLEventObj pEvtObj)
        {
            if (m_oncellchangeDelegate != null)
                m_oncellchangeDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Ready-state, layout and page notifications use the void pattern, so a handler cannot
        /// send a result back through these methods.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj pEvtObj)
        {
            if (m_onreadystatechangeDelegate != null)
                m_onreadystatechangeDelegate(pEvtObj);
            return;
        }

        public void onlayoutcomplete(IHTMLEventObj pEvtObj)
        {
            if (m_onlayoutcompleteDelegate != null)
                m_onlayoutcompleteDelegate(pEvtObj);
            return;
        }

        public void onpage(IHTMLEventObj pEvtObj)
        {
            if (m_onpageDelegate != null)
                m_onpageDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Mouse enter and leave are void here, unlike the bool-returning click and double-click
        /// methods further down; the signatures follow the interface and cannot be changed without
        /// breaking its implementation.
        /// </summary>
        public void onmouseenter(IHTMLEventObj pEvtObj)
        {
            if (m_onmouseenterDelegate != null)
                m_onmouseenterDelegate(pEvtObj);
            return;
        }

        public void onmouseleave(IHTMLEventObj pEvtObj)
        {
            if (m_onmouseleaveDelegate != null)
                m_onmouseleaveDelegate(pEvtObj);
            return;
        }

        public void onactivate(IHTMLEventObj pEvtObj)
        {
            if (m_onactivateDelegate != null)
                m_onactivateDelegate(pEvtObj);
            return;
        }

        public void ondeactivate(IHTMLEventObj pEvtObj)
        {
            if (m_ondeactivateDelegate != null)
                m_ondeactivateDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// The before-activate and before-deactivate methods return the handler's bool, while the
        /// plain activate, deactivate and focus-in/out methods stay void.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj pEvtObj)
        {
            if (m_onbeforedeactivateDelegate != null)
                return m_onbeforedeactivateDelegate(pEvtObj);
            return false;
        }

        public bool onbeforeactivate(IHTMLEventObj pEvtObj)
        {
            if (m_onbeforeactivateDelegate != null)
                return m_onbeforeactivateDelegate(pEvtObj);
            return false;
        }

        public void onfocusin(IHTMLEventObj pEvtObj)
        {
            if (m_onfocusinDelegate != null)
                m_onfocusinDelegate(pEvtObj);
            return;
        }

        public void onfocusout(IHTMLEventObj pEvtObj)
        {
            if (m_onfocusoutDelegate != null)
                m_onfocusoutDelegate(pEvtObj);
            return;
        }

        public void onmove(IHTMLEventObj pEvtObj)
        {
            if (m_onmoveDelegate != null)
                m_onmoveDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Control selection, move start and resize start return bool, but their matching end
        /// events (move end, resize end) and move itself are void.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj pEvtObj)
        {
            if (m_oncontrolselectDelegate != null)
                return m_oncontrolselectDelegate(pEvtObj);
            return false;
        }

        public bool onmovestart(IHTMLEventObj pEvtObj)
        {
            if (m_onmovestartDelegate != null)
                return m_onmovestartDelegate(pEvtObj);
            return false;
        }

        public void onmoveend(IHTMLEventObj pEvtObj)
        {
            if (m_onmoveendDelegate != null)
                m_onmoveendDelegate(pEvtObj);
            return;
        }

        public bool onresizestart(IHTMLEventObj pEvtObj)
        {
            if (m_onresizestartDelegate != null)
                return m_onresizestartDelegate(pEvtObj);
            return false;
        }

        public void onresizeend(IHTMLEventObj pEvtObj)
        {
            if (m_onresizeendDelegate != null)
                m_onresizeendDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Mouse-wheel and help events return the handler's bool or false.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj pEvtObj)
        {
            if (m_onmousewheelDelegate != null)
                return m_onmousewheelDelegate(pEvtObj);
            return false;
        }

        public bool onhelp(IHTMLEventObj pEvtObj)
        {
            if (m_onhelpDelegate != null)
                return m_onhelpDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// Click and double-click return bool, whereas mouse down, up, over, out and move below are
        /// void; a handler that must report a value for a mouse action can do so only through one
        /// of the bool methods.
        /// </summary>
        public bool onclick(IHTMLEventObj pEvtObj)
        {
            if (m_onclickDelegate != null)
                return m_onclickDelegate(pEvtObj);
            return false;
        }

        public bool ondblclick(IHTMLEventObj pEvtObj)
        {
            if (m_ondblclickDelegate != null)
                return m_ondblclickDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// Key press returns bool, while key down and key up are void, so only the press handler
        /// can pass a result back.
        /// </summary>
        public bool onkeypress(IHTMLEventObj pEvtObj)
        {
            if (m_onkeypressDelegate != null)
                return m_onkeypressDelegate(pEvtObj);
            return false;
        }

        public void onkeydown(IHTMLEventObj pEvtObj)
        {
            if (m_onkeydownDelegate != null)
                m_onkeydownDelegate(pEvtObj);
            return;
        }

        public void onkeyup(IHTMLEventObj pEvtObj)
        {
            if (m_onkeyupDelegate != null)
                m_onkeyupDelegate(pEvtObj);
            return;
        }

        public void onmouseout(IHTMLEventObj pEvtObj)
        {
            if (m_onmouseoutDelegate != null)
                m_onmouseoutDelegate(pEvtObj);
            return;
        }

        public void onmouseover(IHTMLEventObj pEvtObj)
        {
            if (m_onmouseoverDelegate != null)
                m_onmouseoverDelegate(pEvtObj);
            return;
        }

        public void onmousemove(IHTMLEventObj pEvtObj)
        {
            if (m_onmousemoveDelegate != null)
                m_onmousemoveDelegate(pEvtObj);
            return;
        }

        public void onmousedown(IHTMLEventObj pEvtObj)
        {
            if (m_onmousedownDelegate != null)
                m_onmousedownDelegate(pEvtObj);
            return;
        }

        public void onmouseup(IHTMLEventObj pEvtObj)
        {
            if (m_onmouseupDelegate != null)
                m_onmouseupDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Select-start returns the handler's bool, or false when unset.
        /// </summary>
        public bool onselectstart(IHTMLEventObj pEvtObj)
        {
            if (m_onselectstartDelegate != null)
                return m_onselectstartDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// Filter-change is a void notification with no default result.
        /// </summary>
        public void onfilterchange(IHTMLEventObj pEvtObj)
        {
            if (m_onfilterchangeDelegate != null)
                m_onfilterchangeDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Drag start returns bool; later in the drag sequence, drag, drag-enter and drag-over are
        /// bool again, while drag-end and drag-leave are void.
        /// </summary>
        public bool ondragstart(IHTMLEventObj pEvtObj)
        {
            if (m_ondragstartDelegate != null)
                return m_ondragstartDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// The data-binding update events mix the two patterns: before-update and error-update
        /// return bool, after-update is void.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj pEvtObj)
        {
            if (m_onbeforeupdateDelegate != null)
                return m_onbeforeupdateDelegate(pEvtObj);
            return false;
        }

        public void onafterupdate(IHTMLEventObj pEvtObj)
        {
            if (m_onafterupdateDelegate != null)
                m_onafterupdateDelegate(pEvtObj);
            return;
        }

        public bool onerrorupdate(IHTMLEventObj pEvtObj)
        {
            if (m_onerrorupdateDelegate != null)
                return m_onerrorupdateDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// Row exit returns bool, while row enter and the dataset events that follow are void.
        /// </summary>
        public bool onrowexit(IHTMLEventObj pEvtObj)
        {
            if (m_onrowexitDelegate != null)
                return m_onrowexitDelegate(pEvtObj);
            return false;
        }

        public void onrowenter(IHTMLEventObj pEvtObj)
        {
            if (m_onrowenterDelegate != null)
                m_onrowenterDelegate(pEvtObj);
            return;
        }

        public void ondatasetchanged(IHTMLEventObj pEvtObj)
        {
            if (m_ondatasetchangedDelegate != null)
                m_ondatasetchangedDelegate(pEvtObj);
            return;
        }

        public void ondataavailable(IHTMLEventObj pEvtObj)
        {
            if (m_ondataavailableDelegate != null)
                m_ondataavailableDelegate(pEvtObj);
            return;
        }

        public void ondatasetcomplete(IHTMLEventObj pEvtObj)
        {
            if (m_ondatasetcompleteDelegate != null)
                m_ondatasetcompleteDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Lose-capture, property-change and scroll are void notifications; the handler reads
        /// whatever detail it needs from the event object.
        /// </summary>
        public void onlosecapture(IHTMLEventObj pEvtObj)
        {
            if (m_onlosecaptureDelegate != null)
                m_onlosecaptureDelegate(pEvtObj);
            return;
        }

        public void onpropertychange(IHTMLEventObj pEvtObj)
        {
            if (m_onpropertychangeDelegate != null)
                m_onpropertychangeDelegate(pEvtObj);
            return;
        }

        public void onscroll(IHTMLEventObj pEvtObj)
        {
            if (m_onscrollDelegate != null)
                m_onscrollDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Focus and blur use the void pattern, separate from the focus-in and focus-out methods
        /// above, and each has its own delegate field.
        /// </summary>
        public void onfocus(IHTMLEventObj pEvtObj)
        {
            if (m_onfocusDelegate != null)
                m_onfocusDelegate(pEvtObj);
            return;
        }

        public void onblur(IHTMLEventObj pEvtObj)
        {
            if (m_onblurDelegate != null)
                m_onblurDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Resize is void, unlike resize start, which returns bool.
        /// </summary>
        public void onresize(IHTMLEventObj pEvtObj)
        {
            if (m_onresizeDelegate != null)
                m_onresizeDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Drag returns the handler's bool, or false with no handler.
        /// </summary>
        public bool ondrag(IHTMLEventObj pEvtObj)
        {
            if (m_ondragDelegate != null)
                return m_ondragDelegate(pEvtObj);
            return false;
        }

        public void ondragend(IHTMLEventObj pEvtObj)
        {
            if (m_ondragendDelegate != null)
                m_ondragendDelegate(pEvtObj);
            return;
        }

        /// <summary>
        /// Drag-enter follows the bool pattern, so with no handler the source receives false.
        /// </summary>
        public bool ondragenter(IHTMLEventObj pEvtObj)
        {
            if (m_ondragenterDelegate != null)
                return m_ondragenterDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// Drag-over follows the same bool pattern as drag-enter.
        /// </summary>
        public bool ondragover(IHTMLEventObj pEvtObj)
        {
            if (m_ondragoverDelegate != null)
                return m_ondragoverDelegate(pEvtObj);
            return false;
        }

        /// <summary>
        /// Internal, so only code in the same assembly can create the sink and later set its
        /// delegate fields.
        /// </summary>
        internal HTMLLabelEvents2_SinkHelper()
        {
            // The cookie starts at 0 and is not used by any method here; code that attaches the
            // sink to an event source is responsible for giving it a meaningful value.
            m_dwCookie = 0;
            // Each delegate cleared below matches one forwarding method above, so a newly built
            // sink answers every event with a no-op or false until its field is assigned.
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
            // The last field reset matches the drag-over method; a delegate field assigned later
            // takes effect on the next event with no further setup in this class.
            m_ondragoverDelegate = null;
        }
	}
    #endregion
}
