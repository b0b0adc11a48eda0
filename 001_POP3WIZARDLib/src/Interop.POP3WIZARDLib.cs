/*
 * Declares managed views of a COM component so that .NET code can drive it by late binding.
 * _DPOP3Wizard is the dispatch interface the caller invokes. _DPOP3WizardEvents is the interface
 * the component calls back into, and one delegate per callback lets handlers be attached. No
 * member has a managed body: InternalCall leaves each call to the runtime, which routes it through
 * IDispatch by the member's DispId. Those numbers, not the method names, must match the
 * component's type library. Results come back as Boolean returns, through the ref counts of
 * GetDropListing, and through the event callbacks.
 */
namespace POP3WIZARDLib {


    /// <summary>
    /// _DPOP3Wizard
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3612A592-05B9-445A-B96D-07EBC24BFA80")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMemberAttribute("_Version")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.ComImport()]
    public partial interface _DPOP3Wizard {
        
        /// <summary>
        /// The code crosses as a BStr string, and the Boolean is whatever the component returns.
        /// The runtime invokes this as DispId 12, so renaming the method changes nothing, but
        /// changing the number calls a different member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        System.Boolean UnlockPOP3Wizard([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String sUnlockCode) ;
        
        /// <summary>
        /// Takes no arguments and returns the component's Boolean; the call reaches the component
        /// as DispId 13.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        System.Boolean IsUnlocked() ;
        
        /// <summary>
        /// Both strings are marshaled as BStr. The Boolean is the only direct result, and the
        /// events interface below carries separate callbacks such as Connected and OnError.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        System.Boolean Connect([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String sUser, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String sPassword) ;
        
        /// <summary>
        /// Shares its name with the Disconnected callback (event DispId 5), which a handler of type
        /// _DPOP3WizardEvents_DisconnectedEventHandler receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        System.Boolean Disconnect() ;
        
        /// <summary>
        /// Parameterless, like Disconnect, and returns the component's Boolean as DispId 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        System.Boolean SendNOOP() ;
        
        /// <summary>
        /// Both counts are ref with In and Out, so the caller's current values are sent in and
        /// replaced by whatever the component writes back. The variables must be initialized before
        /// the call, for example to 0 and 0, and read afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        System.Boolean GetDropListing([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int32 lNumberOfMessages, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int32 lSizeOfMaildrop) ;
        
        /// <summary>
        /// Takes no message number, unlike MarkMessageForDeletion below, and returns only the
        /// component's Boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        System.Boolean UnmarkAllDeletedMessages() ;
        
        /// <summary>
        /// Takes the message number as Int32, whereas GetScanListing, RetrieveMessage,
        /// RetrieveMessageHeader and GetUniqueID take Int16, so only this method accepts numbers
        /// above 32767.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        System.Boolean MarkMessageForDeletion(System.Int32 lMessageNumber) ;
        
        /// <summary>
        /// The signature returns only a Boolean. Any listing data can therefore reach the caller
        /// only through the component's other members or its callbacks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        System.Boolean GetAllScanListings() ;
        
        /// <summary>
        /// The Int16 parameter limits the message number to -32768 through 32767. A C# int must be
        /// cast, and an unchecked cast wraps out-of-range values, so 40000 arrives as -25536.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        System.Boolean GetScanListing(System.Int16 IMessage) ;
        
        /// <summary>
        /// Has the same Int16 message-number range as GetScanListing. The MessageStatus callback
        /// also reports an Int16 message number, together with an Int32 byte count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        System.Boolean RetrieveMessage(System.Int16 iMessageNumber) ;
        
        /// <summary>
        /// Parameterless counterpart of RetrieveMessage. Because the return carries only a Boolean,
        /// any per-message information has to come through callbacks such as MessageStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        System.Boolean RetrieveAllMessages() ;
        
        /// <summary>
        /// Follows the same Int16 message-number rule as RetrieveMessage, with the same wrap for
        /// values above 32767.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        System.Boolean RetrieveMessageHeader(System.Int16 IMessage) ;
        
        /// <summary>
        /// Parameterless counterpart of RetrieveMessageHeader that returns only the component's
        /// Boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        System.Boolean RetrieveAllMessageHeaders() ;
        
        /// <summary>
        /// Takes an Int16 message number. The Boolean is the only direct result, so no ID value
        /// comes back through this signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        System.Boolean GetUniqueID(System.Int16 IMessage) ;
        
        /// <summary>
        /// Parameterless counterpart of GetUniqueID and, like it, returns only a Boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        System.Boolean GetAllUniqueIDS() ;
        
        /// <summary>
        /// Unlike the other operations it returns void, so a caller gets no success flag from this
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        void DoEvents() ;
        
        /// <summary>
        /// DispId -552 is the standard OLE DISPID_ABOUTBOX, the number containers use to ask a
        /// control to show its About dialog. It takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox() ;
    }
    
    /// <summary>
    /// _DPOP3WizardEvents
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("B546154D-DE42-4233-BE61-0DD1C0CFBB95")]
    public interface _DPOP3WizardEvents {
        
        /// <summary>
        /// The component invokes these callbacks; the caller does not. Each DispId, 1 through 5,
        /// must match the component's event numbering so the runtime routes every call to the right
        /// member. This one carries an Int16 message number and an Int32 byte count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void MessageStatus(System.Int16 iMessageNumber, System.Int32 lBytesReceived) ;
        
        /// <summary>
        /// lCommand arrives as a plain Int32 here, while the first argument of CommandCompleted is
        /// typed POP3COMMANDTYPES. The description is marshaled from a BStr into a String.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnError(System.Int32 lCommand, System.Int32 lErrorCode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String sErrorDescription) ;
        
        /// <summary>
        /// The command arrives typed as POP3COMMANDTYPES rather than Int32, and the matching
        /// delegate declares the same two parameters in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void CommandCompleted(POP3COMMANDTYPES lCommand, System.Boolean bSuccessful) ;
        
        /// <summary>
        /// Takes no arguments, and neither does _DPOP3WizardEvents_ConnectedEventHandler, which
        /// mirrors it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Connected() ;
        
        /// <summary>
        /// Takes no arguments. Each delegate below mirrors one callback's parameter list, and
        /// ComVisible(false) keeps the delegates from being exposed to COM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Disconnected() ;
    }
    
    /// <summary>
    /// _DPOP3WizardEvents
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPOP3WizardEvents_CommandCompletedEventHandler(POP3COMMANDTYPES lCommand, bool bSuccessful);
    
    /// <summary>
    /// _DPOP3WizardEvents
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPOP3WizardEvents_ConnectedEventHandler();
    
    /// <summary>
    /// _DPOP3WizardEvents
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPOP3WizardEvents_DisconnectedEventHandler();
    
    /// <summary>
    /// _DPOP3WizardEvents
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPOP3WizardEvents_MessageStatusEventHandler(System.Int16 iMessageNumber, int lBytesReceived);
    
    /// <summary>
    /// _DPOP3WizardEvents
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPOP3WizardEvents_OnErrorEventHandler(int lCommand, int lErrorCode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sErrorDescription);
}
