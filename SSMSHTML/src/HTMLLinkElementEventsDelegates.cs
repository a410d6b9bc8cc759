/*
 * Declares parameterless delegate types, one for each named link-element event, which handlers for
 * those events must match; the file holds no logic, state or required call order. Each type
 * carries ComVisible(false), which hides it from COM clients and from type libraries exported from
 * this assembly, so only managed code can use it. Handlers get no event data through these
 * signatures.
 */
namespace SSMSHTML
{
    using System.Runtime.InteropServices;
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onlosecaptureEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmousedownEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseenterEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseleaveEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmousemoveEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseoutEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseoverEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseupEventHandler();

    /// <summary>
    /// This is the first of six delegates here that return bool rather than void; the others are
    /// onmovestart, onpaste, onresizestart, onrowexit and onselectstart. What the returned value
    /// means depends on the code that raises the event, not on this declaration.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onmousewheelEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmoveEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmoveendEventHandler();

    /// <summary>
    /// Within the move group, only the start handler returns bool; onmove and onmoveend return
    /// void.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onmovestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onpageEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onpasteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onpropertychangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onreadystatechangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onresizeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onresizeendEventHandler();

    /// <summary>
    /// The resize group follows the same pattern as move: only onresizestart returns bool.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onresizestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onrowenterEventHandler();

    /// <summary>
    /// Among the row events, only onrowexit returns bool; onrowenter, onrowsdelete and
    /// onrowsinserted return void.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onrowexitEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onrowsdeleteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onrowsinsertedEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onscrollEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onselectstartEventHandler();
}
