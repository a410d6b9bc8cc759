/*
 * Forwards HTML button element events, each arriving as a call that carries an IHTMLEventObj, to
 * per-event delegate fields that callers assign. Every event method reads its own delegate field
 * once into a local and calls it only when it is non-null, so an event with no subscriber does
 * nothing. Methods typed void hand nothing back, while methods typed bool pass back the delegate's
 * result and give false when no delegate is set. The internal constructor starts every delegate
 * field at null and the cookie field at zero, so no event reaches a subscriber until its field is
 * assigned. The attributes hide the class from type-library browsers and stop COM from generating
 * a class interface for it, so COM clients reach it only through interfaces it implements.
 */
namespace SSMSHTML {
  using System.Runtime.InteropServices;

  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed partial class HTMLButtonElementEvents2_SinkHelper
  {

    /// <summary>
    /// Void-typed event method: the delegate's work is the only effect, and the caller gets no
    /// answer back whether or not a subscriber exists.
    /// </summary>
    public void ondragleave(SSMSHTML.IHTMLEventObj a)
    {
      // Reading the field once into tmp0 means the null check and the call use the same delegate,
      // even if another thread sets the field to null between them; testing and calling the field
      // directly could throw a NullReferenceException in that gap.
      var tmp0 = m_ondragleaveDelegate;
      // With no delegate assigned, the event is dropped without error.
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    /// <summary>
    /// Bool-typed event method: the answer goes back to whoever raised the event.
    /// </summary>
    public bool ondrop(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondropDelegate;
      // The && short-circuits, so a null delegate yields false without a call; otherwise the
      // delegate's own result is returned. If two handlers are combined and return true then
      // false, the result is false, because a multicast delegate returns the last handler's value.
      return tmp0 != null && tmp0(a);
    }

    /// <summary>
    /// Same shape as ondrop: false when unassigned, otherwise the subscriber's answer.
    /// </summary>
    public bool onbeforecut(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onbeforecutDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool oncut(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_oncutDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onbeforecopy(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onbeforecopyDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool oncopy(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_oncopyDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onbeforepaste(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onbeforepasteDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onpaste(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onpasteDelegate;
      return tmp0 != null && tmp0(a);
    }

    /// <summary>
    /// A subscriber must return true here for the caller to receive true; leaving the field
    /// unassigned always reports false.
    /// </summary>
    public bool oncontextmenu(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_oncontextmenuDelegate;
      return tmp0 != null && tmp0(a);
    }

    /// <summary>
    /// Same read-check-call shape as ondragleave, with no value handed back.
    /// </summary>
    public void onrowsdelete(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onrowsdeleteDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onrowsinserted(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onrowsinsertedDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void oncellchange(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_oncellchangeDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    /// <summary>
    /// Same local-copy pattern as ondragleave, so the handler can be cleared from another thread
    /// without the call failing.
    /// </summary>
    public void onreadystatechange(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onreadystatechangeDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onlayoutcomplete(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onlayoutcompleteDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onpage(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onpageDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onmouseenter(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmouseenterDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onmouseleave(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmouseleaveDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onactivate(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onactivateDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void ondeactivate(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondeactivateDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    /// <summary>
    /// Bool-typed, like onbeforeactivate below, while onactivate and ondeactivate above are void;
    /// only these before-events carry a subscriber's answer back.
    /// </summary>
    public bool onbeforedeactivate(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onbeforedeactivateDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onbeforeactivate(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onbeforeactivateDelegate;
      return tmp0 != null && tmp0(a);
    }

    public void onfocusin(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onfocusinDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onfocusout(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onfocusoutDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onmove(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmoveDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    /// <summary>
    /// Returns false unless a subscriber is assigned and itself returns true.
    /// </summary>
    public bool oncontrolselect(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_oncontrolselectDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onmovestart(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmovestartDelegate;
      return tmp0 != null && tmp0(a);
    }

    public void onmoveend(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmoveendDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public bool onresizestart(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onresizestartDelegate;
      return tmp0 != null && tmp0(a);
    }

    public void onresizeend(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onresizeendDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public bool onmousewheel(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmousewheelDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onhelp(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onhelpDelegate;
      return tmp0 != null && tmp0(a);
    }

    /// <summary>
    /// onclick is bool-typed while onmousedown and onmouseup are void, so only this method of the
    /// three lets a subscriber's return value reach the caller.
    /// </summary>
    public bool onclick(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onclickDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool ondblclick(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondblclickDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onkeypress(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onkeypressDelegate;
      return tmp0 != null && tmp0(a);
    }

    /// <summary>
    /// Void-typed, unlike onkeypress above, so a key-down subscriber's result, if any, never
    /// reaches the caller.
    /// </summary>
    public void onkeydown(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onkeydownDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onkeyup(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onkeyupDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onmouseout(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmouseoutDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onmouseover(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmouseoverDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onmousemove(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmousemoveDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onmousedown(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmousedownDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onmouseup(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onmouseupDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    /// <summary>
    /// With no subscriber this returns false.
    /// </summary>
    public bool onselectstart(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onselectstartDelegate;
      return tmp0 != null && tmp0(a);
    }

    public void onfilterchange(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onfilterchangeDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public bool ondragstart(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondragstartDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onbeforeupdate(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onbeforeupdateDelegate;
      return tmp0 != null && tmp0(a);
    }

    public void onafterupdate(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onafterupdateDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    /// <summary>
    /// Bool-typed like onbeforeupdate, whereas onafterupdate is void; a missing delegate yields
    /// false.
    /// </summary>
    public bool onerrorupdate(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onerrorupdateDelegate;
      return tmp0 != null && tmp0(a);
    }

    public bool onrowexit(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onrowexitDelegate;
      return tmp0 != null && tmp0(a);
    }

    public void onrowenter(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onrowenterDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void ondatasetchanged(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondatasetchangedDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void ondataavailable(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondataavailableDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void ondatasetcomplete(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondatasetcompleteDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onlosecapture(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onlosecaptureDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onpropertychange(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onpropertychangeDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onscroll(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onscrollDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onfocus(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onfocusDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onblur(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onblurDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public void onresize(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_onresizeDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    /// <summary>
    /// ondrag, ondragenter and ondragover are bool-typed, while ondragend and ondragleave are void.
    /// </summary>
    public bool ondrag(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondragDelegate;
      return tmp0 != null && tmp0(a);
    }

    public void ondragend(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondragendDelegate;
      if (tmp0 != null)
      {
        tmp0(a);
      }
    }

    public bool ondragenter(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondragenterDelegate;
      return tmp0 != null && tmp0(a);
    }

    /// <summary>
    /// Last of the bool-typed methods: false when m_ondragoverDelegate is null, otherwise the
    /// delegate's result.
    /// </summary>
    public bool ondragover(SSMSHTML.IHTMLEventObj a)
    {
      var tmp0 = m_ondragoverDelegate;
      return tmp0 != null && tmp0(a);
    }

    /// <summary>
    /// Internal, so only code in the same assembly can construct the sink.
    /// </summary>
    internal HTMLButtonElementEvents2_SinkHelper()
    {
      // The cookie field starts at zero before any other use.
      m_dwCookie = 0;
      // These assignments set the same null a field holds by default; until a field is assigned,
      // its bool-typed method returns false and its void-typed method does nothing.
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
      // Each event method has one field reset here; a newly added event method needs its field
      // listed too so it starts from null like the rest.
      m_ondragoverDelegate = null;
    }
  }
}
