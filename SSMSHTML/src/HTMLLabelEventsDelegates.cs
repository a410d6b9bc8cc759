/*
 * Declares parameterless delegate types that serve as handler signatures for a label element's
 * property, ready-state, resize, row, scroll and select-start events. The resize-start, row-exit
 * and select-start handlers return a bool, while the others return nothing.
 */
using System.Runtime.InteropServices;

namespace SSMSHTML
{
    /// <summary>
    /// ComVisible(false) hides each of these delegate types from COM clients of the assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onpropertychangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onreadystatechangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onresizeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onresizeendEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onresizestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onrowenterEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onrowexitEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onrowsdeleteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onrowsinsertedEventHandler();

    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onscrollEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onselectstartEventHandler();
}
