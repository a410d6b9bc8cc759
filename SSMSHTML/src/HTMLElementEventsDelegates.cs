namespace SSMSHTML
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Represents the method that handles the onmousewheel event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onmousewheelEventHandler();

    /// <summary>
    /// Represents the method that handles the onmove event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmoveEventHandler();

    /// <summary>
    /// Represents the method that handles the onmoveend event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmoveendEventHandler();

    /// <summary>
    /// Represents the method that handles the onmovestart event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onmovestartEventHandler();

    /// <summary>
    /// Represents the method that handles the onpage event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onpageEventHandler();

    /// <summary>
    /// Represents the method that handles the onpaste event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onpasteEventHandler();

    /// <summary>
    /// Represents the method that handles the onpropertychange event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Represents the method that handles the onreadystatechange event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Represents the method that handles the onresize event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onresizeEventHandler();

    /// <summary>
    /// Represents the method that handles the onresizeend event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onresizeendEventHandler();

    /// <summary>
    /// Represents the method that handles the onresizestart event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onresizestartEventHandler();

    /// <summary>
    /// Represents the method that handles the onrowenter event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onrowenterEventHandler();

    /// <summary>
    /// Represents the method that handles the onrowexit event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onrowexitEventHandler();

    /// <summary>
    /// Represents the method that handles the onrowsdelete event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Represents the method that handles the onrowsinserted event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Represents the method that handles the onscroll event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onscrollEventHandler();

    /// <summary>
    /// Represents the method that handles the onselectstart event of an HTMLElement.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onselectstartEventHandler();
}
