/*
 * Declares parameterless delegate types, one per HTMLImgEvents event name, so .NET code can attach
 * handlers to these events; the bool-returning ones hand a value back to whoever raises the event,
 * while the void ones return nothing.
 */
using System.Runtime.InteropServices;
namespace SSMSHTML
{
    /// <summary>
    /// ComVisible(false) keeps each delegate out of type libraries exported to COM, so these types
    /// are visible only to managed code; every declaration below carries the same attribute.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onmousewheelEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onrowexitEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onselectstartEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onpasteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onmoveendEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onmoveEventHandler();

    /// <summary>
    /// The start delegate returns bool while onmove and onmoveend return void, so a handler method
    /// must match the exact signature of the event it targets.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onmovestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onresizeendEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onreadystatechangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onrowsinsertedEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onrowsdeleteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onmouseupEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onmouseoverEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onscrollEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onpageEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onresizeEventHandler();

    /// <summary>
    /// Like movestart, resizestart returns bool, whereas onresize and onresizeend return void.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onresizestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onpropertychangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLImgEvents_onrowenterEventHandler();
}
