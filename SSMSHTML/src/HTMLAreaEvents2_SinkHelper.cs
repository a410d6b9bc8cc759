/*
 * Routes event callbacks on an HTMLAreaEvents2_SinkHelper instance to delegate fields, one field
 * per event method. Each method takes the IHTMLEventObj it is given and hands it, unchanged, to
 * its own m_…Delegate field when that field is set. Methods declared void do nothing when no
 * delegate is assigned. Methods declared bool return the delegate's result, or false when none is
 * assigned. The internal constructor sets m_dwCookie to 0 and each of these delegate fields to
 * null, so a new instance handles no event until code in the same assembly assigns handlers; the
 * directive here turns off warning CS1591 about missing XML documentation on these public members.
 */
#pragma warning disable 1591

namespace SSMSHTML
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLAreaEvents2_SinkHelper
    {
        
        /// <summary>
        /// The field is copied into a local first, so the null test and the call use the same
        /// delegate even if the field is reassigned between them. When the field is null, the event
        /// is dropped without any error.
        /// </summary>
        public void ondragleave(IHTMLEventObj a)
        {
            var pOndragleaveDelegate = this.m_ondragleaveDelegate;
            if ((pOndragleaveDelegate != null))
            {
                pOndragleaveDelegate(a);
            }
        }
        
        /// <summary>
        /// Returns exactly what the handler returns. When m_ondropDelegate is null, default(bool)
        /// gives false, so a caller cannot tell a missing handler from one that returned false.
        /// </summary>
        public bool ondrop(IHTMLEventObj a)
        {
            if ((this.m_ondropDelegate != null))
            {
                return this.m_ondropDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Example: a handler that returns true makes onbeforecut return true; with no handler
        /// assigned it returns false.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a)
        {
            if ((this.m_onbeforecutDelegate != null))
            {
                return this.m_onbeforecutDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// The parameter a is neither inspected nor null-checked here, so a null event object
        /// reaches the handler as it is.
        /// </summary>
        public bool oncut(IHTMLEventObj a)
        {
            if ((this.m_oncutDelegate != null))
            {
                return this.m_oncutDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Setting m_onbeforecopyDelegate back to null after setup returns this method to answering
        /// false.
        /// </summary>
        public bool onbeforecopy(IHTMLEventObj a)
        {
            if ((this.m_onbeforecopyDelegate != null))
            {
                return this.m_onbeforecopyDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Any exception thrown by m_oncopyDelegate is not caught here and passes on to whoever
        /// called oncopy.
        /// </summary>
        public bool oncopy(IHTMLEventObj a)
        {
            if ((this.m_oncopyDelegate != null))
            {
                return this.m_oncopyDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Same bool forwarding as onbeforecopy, bound to m_onbeforepasteDelegate.
        /// </summary>
        public bool onbeforepaste(IHTMLEventObj a)
        {
            if ((this.m_onbeforepasteDelegate != null))
            {
                return this.m_onbeforepasteDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// If m_onpasteDelegate holds a multicast delegate, each handler runs, but C# returns only
        /// the value from the last handler in the invocation list.
        /// </summary>
        public bool onpaste(IHTMLEventObj a)
        {
            if ((this.m_onpasteDelegate != null))
            {
                return this.m_onpasteDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// With m_oncontextmenuDelegate unset this returns false instead of throwing, so it can be
        /// called at any time after construction.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a)
        {
            if ((this.m_oncontextmenuDelegate != null))
            {
                return this.m_oncontextmenuDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Void event: the handler can react but cannot send a value back to the caller through
        /// this method.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a)
        {
            var pOnrowsdeleteDelegate = this.m_onrowsdeleteDelegate;
            if ((pOnrowsdeleteDelegate != null))
            {
                pOnrowsdeleteDelegate(a);
            }
        }
        
        /// <summary>
        /// Calls m_onrowsinsertedDelegate once with a when it is set; otherwise returns at once.
        /// </summary>
        public void onrowsinserted(IHTMLEventObj a)
        {
            var pOnrowsinsertedDelegate = this.m_onrowsinsertedDelegate;
            if ((pOnrowsinsertedDelegate != null))
            {
                pOnrowsinsertedDelegate(a);
            }
        }
        
        /// <summary>
        /// If the local copy holds a multicast delegate, its handlers run one after another in
        /// invocation order, and an exception in one stops the rest.
        /// </summary>
        public void oncellchange(IHTMLEventObj a)
        {
            var pOncellchangeDelegate = this.m_oncellchangeDelegate;
            if ((pOncellchangeDelegate != null))
            {
                pOncellchangeDelegate(a);
            }
        }
        
        /// <summary>
        /// The event object is neither stored nor copied; the handler gets the same reference the
        /// caller passed in.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a)
        {
            var pOnreadystatechangeDelegate = this.m_onreadystatechangeDelegate;
            if ((pOnreadystatechangeDelegate != null))
            {
                pOnreadystatechangeDelegate(a);
            }
        }
        
        /// <summary>
        /// Same pattern as the other void methods, using m_onlayoutcompleteDelegate.
        /// </summary>
        public void onlayoutcomplete(IHTMLEventObj a)
        {
            var pOnlayoutcompleteDelegate = this.m_onlayoutcompleteDelegate;
            if ((pOnlayoutcompleteDelegate != null))
            {
                pOnlayoutcompleteDelegate(a);
            }
        }
        
        /// <summary>
        /// Null m_onpageDelegate means the call has no effect at all.
        /// </summary>
        public void onpage(IHTMLEventObj a)
        {
            var pOnpageDelegate = this.m_onpageDelegate;
            if ((pOnpageDelegate != null))
            {
                pOnpageDelegate(a);
            }
        }
        
        /// <summary>
        /// The field is read once into a local; later changes to m_onmouseenterDelegate affect only
        /// later calls.
        /// </summary>
        public void onmouseenter(IHTMLEventObj a)
        {
            var pOnmouseenterDelegate = this.m_onmouseenterDelegate;
            if ((pOnmouseenterDelegate != null))
            {
                pOnmouseenterDelegate(a);
            }
        }
        
        /// <summary>
        /// Counterpart of onmouseenter, driven by its own field, so the two handlers are assigned
        /// independently.
        /// </summary>
        public void onmouseleave(IHTMLEventObj a)
        {
            var pOnmouseleaveDelegate = this.m_onmouseleaveDelegate;
            if ((pOnmouseleaveDelegate != null))
            {
                pOnmouseleaveDelegate(a);
            }
        }
        
        /// <summary>
        /// Void forwarding to m_onactivateDelegate; nothing is returned.
        /// </summary>
        public void onactivate(IHTMLEventObj a)
        {
            var pOnactivateDelegate = this.m_onactivateDelegate;
            if ((pOnactivateDelegate != null))
            {
                pOnactivateDelegate(a);
            }
        }
        
        /// <summary>
        /// Void forwarding to m_ondeactivateDelegate; nothing is returned.
        /// </summary>
        public void ondeactivate(IHTMLEventObj a)
        {
            var pOndeactivateDelegate = this.m_ondeactivateDelegate;
            if ((pOndeactivateDelegate != null))
            {
                pOndeactivateDelegate(a);
            }
        }
        
        /// <summary>
        /// The bool result comes straight from m_onbeforedeactivateDelegate; false when it is
        /// unset.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            if ((this.m_onbeforedeactivateDelegate != null))
            {
                return this.m_onbeforedeactivateDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Same rule as onbeforedeactivate: the handler's value, or false when no handler is set.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj a)
        {
            if ((this.m_onbeforeactivateDelegate != null))
            {
                return this.m_onbeforeactivateDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// onfocusin and onfocusout use separate fields, so setting one leaves the other a no-op.
        /// </summary>
        public void onfocusin(IHTMLEventObj a)
        {
            var pOnfocusinDelegate = this.m_onfocusinDelegate;
            if ((pOnfocusinDelegate != null))
            {
                pOnfocusinDelegate(a);
            }
        }
        
        public void onfocusout(IHTMLEventObj a)
        {
            var pOnfocusoutDelegate = this.m_onfocusoutDelegate;
            if ((pOnfocusoutDelegate != null))
            {
                pOnfocusoutDelegate(a);
            }
        }
        
        /// <summary>
        /// Handlers on m_onmoveDelegate see each move event through a, with nothing returned.
        /// </summary>
        public void onmove(IHTMLEventObj a)
        {
            var pOnmoveDelegate = this.m_onmoveDelegate;
            if ((pOnmoveDelegate != null))
            {
                pOnmoveDelegate(a);
            }
        }
        
        /// <summary>
        /// Returns the handler's value; when m_oncontrolselectDelegate is null the answer is false.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a)
        {
            if ((this.m_oncontrolselectDelegate != null))
            {
                return this.m_oncontrolselectDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// onmovestart returns a bool while onmoveend below is void; only the start handler can
        /// pass a value back.
        /// </summary>
        public bool onmovestart(IHTMLEventObj a)
        {
            if ((this.m_onmovestartDelegate != null))
            {
                return this.m_onmovestartDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Void companion of onmovestart, calling m_onmoveendDelegate when it is set.
        /// </summary>
        public void onmoveend(IHTMLEventObj a)
        {
            var pOnmoveendDelegate = this.m_onmoveendDelegate;
            if ((pOnmoveendDelegate != null))
            {
                pOnmoveendDelegate(a);
            }
        }
        
        /// <summary>
        /// Bool event: a handler returning true yields true here; with no handler the result is
        /// false.
        /// </summary>
        public bool onresizestart(IHTMLEventObj a)
        {
            if ((this.m_onresizestartDelegate != null))
            {
                return this.m_onresizestartDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Void companion of onresizestart; no result goes back to the caller.
        /// </summary>
        public void onresizeend(IHTMLEventObj a)
        {
            var pOnresizeendDelegate = this.m_onresizeendDelegate;
            if ((pOnresizeendDelegate != null))
            {
                pOnresizeendDelegate(a);
            }
        }
        
        /// <summary>
        /// Result is taken from m_onmousewheelDelegate when present, else false.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a)
        {
            if ((this.m_onmousewheelDelegate != null))
            {
                return this.m_onmousewheelDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Result is taken from m_onhelpDelegate when present, else false.
        /// </summary>
        public bool onhelp(IHTMLEventObj a)
        {
            if ((this.m_onhelpDelegate != null))
            {
                return this.m_onhelpDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// onclick returns a bool, while onmousedown and onmouseup further down are void.
        /// </summary>
        public bool onclick(IHTMLEventObj a)
        {
            if ((this.m_onclickDelegate != null))
            {
                return this.m_onclickDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Each call invokes m_ondblclickDelegate at most once; with it unset, false is returned.
        /// </summary>
        public bool ondblclick(IHTMLEventObj a)
        {
            if ((this.m_ondblclickDelegate != null))
            {
                return this.m_ondblclickDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Only the key-press event returns a value here; onkeydown and onkeyup below are void.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a)
        {
            if ((this.m_onkeypressDelegate != null))
            {
                return this.m_onkeypressDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Void key event: the handler on m_onkeydownDelegate runs when set, otherwise nothing
        /// happens.
        /// </summary>
        public void onkeydown(IHTMLEventObj a)
        {
            var pOnkeydownDelegate = this.m_onkeydownDelegate;
            if ((pOnkeydownDelegate != null))
            {
                pOnkeydownDelegate(a);
            }
        }
        
        public void onkeyup(IHTMLEventObj a)
        {
            var pOnkeyupDelegate = this.m_onkeyupDelegate;
            if ((pOnkeyupDelegate != null))
            {
                pOnkeyupDelegate(a);
            }
        }
        
        /// <summary>
        /// onmouseout, onmouseover, onmousemove, onmousedown and onmouseup all follow the
        /// local-copy void pattern, each with its own field.
        /// </summary>
        public void onmouseout(IHTMLEventObj a)
        {
            var pOnmouseoutDelegate = this.m_onmouseoutDelegate;
            if ((pOnmouseoutDelegate != null))
            {
                pOnmouseoutDelegate(a);
            }
        }
        
        public void onmouseover(IHTMLEventObj a)
        {
            var pOnmouseoverDelegate = this.m_onmouseoverDelegate;
            if ((pOnmouseoverDelegate != null))
            {
                pOnmouseoverDelegate(a);
            }
        }
        
        /// <summary>
        /// Called for each mouse-move event it receives; with no handler the method returns at
        /// once.
        /// </summary>
        public void onmousemove(IHTMLEventObj a)
        {
            var pOnmousemoveDelegate = this.m_onmousemoveDelegate;
            if ((pOnmousemoveDelegate != null))
            {
                pOnmousemoveDelegate(a);
            }
        }
        
        public void onmousedown(IHTMLEventObj a)
        {
            var pOnmousedownDelegate = this.m_onmousedownDelegate;
            if ((pOnmousedownDelegate != null))
            {
                pOnmousedownDelegate(a);
            }
        }
        
        public void onmouseup(IHTMLEventObj a)
        {
            var pOnmouseupDelegate = this.m_onmouseupDelegate;
            if ((pOnmouseupDelegate != null))
            {
                pOnmouseupDelegate(a);
            }
        }
        
        /// <summary>
        /// Returns the handler's bool, or false when m_onselectstartDelegate is unset.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a)
        {
            if ((this.m_onselectstartDelegate != null))
            {
                return this.m_onselectstartDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Void forwarding to m_onfilterchangeDelegate.
        /// </summary>
        public void onfilterchange(IHTMLEventObj a)
        {
            var pOnfilterchangeDelegate = this.m_onfilterchangeDelegate;
            if ((pOnfilterchangeDelegate != null))
            {
                pOnfilterchangeDelegate(a);
            }
        }
        
        /// <summary>
        /// ondragstart, ondrag, ondragenter and ondragover return bool; ondragend and ondragleave
        /// are void.
        /// </summary>
        public bool ondragstart(IHTMLEventObj a)
        {
            if ((this.m_ondragstartDelegate != null))
            {
                return this.m_ondragstartDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// The handler's bool is passed back unchanged; false when no handler is set.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            if ((this.m_onbeforeupdateDelegate != null))
            {
                return this.m_onbeforeupdateDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Void counterpart to onbeforeupdate; a handler here cannot pass a value back.
        /// </summary>
        public void onafterupdate(IHTMLEventObj a)
        {
            var pOnafterupdateDelegate = this.m_onafterupdateDelegate;
            if ((pOnafterupdateDelegate != null))
            {
                pOnafterupdateDelegate(a);
            }
        }
        
        /// <summary>
        /// Same bool rule: the handler's value, or false when m_onerrorupdateDelegate is null.
        /// </summary>
        public bool onerrorupdate(IHTMLEventObj a)
        {
            if ((this.m_onerrorupdateDelegate != null))
            {
                return this.m_onerrorupdateDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// onrowexit returns a bool, while onrowenter below is void.
        /// </summary>
        public bool onrowexit(IHTMLEventObj a)
        {
            if ((this.m_onrowexitDelegate != null))
            {
                return this.m_onrowexitDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        public void onrowenter(IHTMLEventObj a)
        {
            var pOnrowenterDelegate = this.m_onrowenterDelegate;
            if ((pOnrowenterDelegate != null))
            {
                pOnrowenterDelegate(a);
            }
        }
        
        /// <summary>
        /// ondatasetchanged, ondataavailable and ondatasetcomplete are separate void events with
        /// separate fields.
        /// </summary>
        public void ondatasetchanged(IHTMLEventObj a)
        {
            var pOndatasetchangedDelegate = this.m_ondatasetchangedDelegate;
            if ((pOndatasetchangedDelegate != null))
            {
                pOndatasetchangedDelegate(a);
            }
        }
        
        public void ondataavailable(IHTMLEventObj a)
        {
            var pOndataavailableDelegate = this.m_ondataavailableDelegate;
            if ((pOndataavailableDelegate != null))
            {
                pOndataavailableDelegate(a);
            }
        }
        
        public void ondatasetcomplete(IHTMLEventObj a)
        {
            var pOndatasetcompleteDelegate = this.m_ondatasetcompleteDelegate;
            if ((pOndatasetcompleteDelegate != null))
            {
                pOndatasetcompleteDelegate(a);
            }
        }
        
        /// <summary>
        /// Void forwarding to m_onlosecaptureDelegate.
        /// </summary>
        public void onlosecapture(IHTMLEventObj a)
        {
            var pOnlosecaptureDelegate = this.m_onlosecaptureDelegate;
            if ((pOnlosecaptureDelegate != null))
            {
                pOnlosecaptureDelegate(a);
            }
        }
        
        /// <summary>
        /// The handler gets the event object a as passed; this method adds nothing to it.
        /// </summary>
        public void onpropertychange(IHTMLEventObj a)
        {
            var pOnpropertychangeDelegate = this.m_onpropertychangeDelegate;
            if ((pOnpropertychangeDelegate != null))
            {
                pOnpropertychangeDelegate(a);
            }
        }
        
        /// <summary>
        /// Void forwarding to m_onscrollDelegate.
        /// </summary>
        public void onscroll(IHTMLEventObj a)
        {
            var pOnscrollDelegate = this.m_onscrollDelegate;
            if ((pOnscrollDelegate != null))
            {
                pOnscrollDelegate(a);
            }
        }
        
        /// <summary>
        /// onfocus and onblur are separate from onfocusin and onfocusout; each pair has its own
        /// fields.
        /// </summary>
        public void onfocus(IHTMLEventObj a)
        {
            var pOnfocusDelegate = this.m_onfocusDelegate;
            if ((pOnfocusDelegate != null))
            {
                pOnfocusDelegate(a);
            }
        }
        
        public void onblur(IHTMLEventObj a)
        {
            var pOnblurDelegate = this.m_onblurDelegate;
            if ((pOnblurDelegate != null))
            {
                pOnblurDelegate(a);
            }
        }
        
        /// <summary>
        /// Void resize event, separate from the onresizestart and onresizeend pair.
        /// </summary>
        public void onresize(IHTMLEventObj a)
        {
            var pOnresizeDelegate = this.m_onresizeDelegate;
            if ((pOnresizeDelegate != null))
            {
                pOnresizeDelegate(a);
            }
        }
        
        /// <summary>
        /// Returns the handler's value when set, else false.
        /// </summary>
        public bool ondrag(IHTMLEventObj a)
        {
            if ((this.m_ondragDelegate != null))
            {
                return this.m_ondragDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Void end-of-drag event; it cannot pass a value back to the caller.
        /// </summary>
        public void ondragend(IHTMLEventObj a)
        {
            var pOndragendDelegate = this.m_ondragendDelegate;
            if ((pOndragendDelegate != null))
            {
                pOndragendDelegate(a);
            }
        }
        
        /// <summary>
        /// Bool drag event: the handler's value, or false when m_ondragenterDelegate is unset.
        /// </summary>
        public bool ondragenter(IHTMLEventObj a)
        {
            if ((this.m_ondragenterDelegate != null))
            {
                return this.m_ondragenterDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Last forwarding method; it follows the same bool rule as ondragenter.
        /// </summary>
        public bool ondragover(IHTMLEventObj a)
        {
            if ((this.m_ondragoverDelegate != null))
            {
                return this.m_ondragoverDelegate(a);
            }
            else
            {
                return default(bool);
            }
        }
        
        /// <summary>
        /// Internal, so only code in the same assembly can create an instance; until handlers are
        /// assigned, void event methods do nothing and bool ones return false.
        /// </summary>
        internal HTMLAreaEvents2_SinkHelper()
        {
            // m_dwCookie starts at 0; none of the methods here read or change it.
            this.m_dwCookie = 0;
            // One null assignment per event method, in the same order as the methods above, from
            // ondragleave down to ondragover.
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
            // A new event method would follow this pattern with its own delegate field and a
            // matching null assignment here.
            this.m_ondragoverDelegate = null;
        }
    }
}
