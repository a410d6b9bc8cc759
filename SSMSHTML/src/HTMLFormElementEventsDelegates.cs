namespace SSMSHTML {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onmouseoutEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onmouseoutEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onmouseoverEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onmouseoverEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onmouseupEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onmouseupEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onmousewheelEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLFormElementEvents_onmousewheelEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onmoveEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onmoveEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onmoveendEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onmoveendEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onmovestartEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLFormElementEvents_onmovestartEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onpageEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onpageEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onpasteEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLFormElementEvents_onpasteEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onpropertychangeEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onpropertychangeEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onreadystatechangeEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onreadystatechangeEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onresetEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLFormElementEvents_onresetEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onresizeEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onresizeEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onresizeendEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onresizeendEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onresizestartEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLFormElementEvents_onresizestartEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onrowenterEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onrowenterEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onrowexitEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLFormElementEvents_onrowexitEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onrowsdeleteEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onrowsdeleteEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onrowsinsertedEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onrowsinsertedEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onscrollEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLFormElementEvents_onscrollEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onselectstartEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLFormElementEvents_onselectstartEventHandler();
    
    /// <summary>
    ///Delegate declaration for event: SSMSHTML.HTMLFormElementEvents_onsubmitEventHandler
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLFormElementEvents_onsubmitEventHandler();
}
