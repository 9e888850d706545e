using System.Windows.Forms;

namespace AxSHDocVw
{
	/// <summary>
	/// DWebBrowserEvents2_NewWindow2EventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);
	/// <summary>
	/// DWebBrowserEvents2_CommandStateChangeEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);
	/// <summary>
	/// DWebBrowserEvents2_FileDownloadEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_FileDownloadEventHandler(object sender, DWebBrowserEvents2_FileDownloadEvent e);
	/// <summary>
	/// DWebBrowserEvents2_WindowSetResizableEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_WindowSetResizableEventHandler(object sender, DWebBrowserEvents2_WindowSetResizableEvent e);
	/// <summary>
	/// DWebBrowserEvents2_WindowSetLeftEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_WindowSetLeftEventHandler(object sender, DWebBrowserEvents2_WindowSetLeftEvent e);
	/// <summary>
	/// DWebBrowserEvents2_WindowSetTopEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_WindowSetTopEventHandler(object sender, DWebBrowserEvents2_WindowSetTopEvent e);
	/// <summary>
	/// DWebBrowserEvents2_WindowSetWidthEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_WindowSetWidthEventHandler(object sender, DWebBrowserEvents2_WindowSetWidthEvent e);
	/// <summary>
	/// DWebBrowserEvents2_WindowSetHeightEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_WindowSetHeightEventHandler(object sender, DWebBrowserEvents2_WindowSetHeightEvent e);
	/// <summary>
	/// DWebBrowserEvents2_WindowClosingEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_WindowClosingEventHandler(object sender, DWebBrowserEvents2_WindowClosingEvent e);
	/// <summary>
	/// DWebBrowserEvents2_ClientToHostWindowEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_ClientToHostWindowEventHandler(object sender, DWebBrowserEvents2_ClientToHostWindowEvent e);
	/// <summary>
	/// DWebBrowserEvents2_SetSecureLockIconEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_SetSecureLockIconEventHandler(object sender, DWebBrowserEvents2_SetSecureLockIconEvent e);
	/// <summary>
	/// DWebBrowserEvents2_NavigateErrorEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);
	/// <summary>
	/// DWebBrowserEvents2_PrintTemplateInstantiationEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_PrintTemplateInstantiationEventHandler(object sender, DWebBrowserEvents2_PrintTemplateInstantiationEvent e);
	/// <summary>
	/// DWebBrowserEvents2_PrintTemplateTeardownEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_PrintTemplateTeardownEventHandler(object sender, DWebBrowserEvents2_PrintTemplateTeardownEvent e);
	/// <summary>
	/// DWebBrowserEvents2_UpdatePageStatusEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_UpdatePageStatusEventHandler(object sender, DWebBrowserEvents2_UpdatePageStatusEvent e);
	/// <summary>
	/// DWebBrowserEvents2_PrivacyImpactedStateChangeEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_PrivacyImpactedStateChangeEventHandler(object sender, DWebBrowserEvents2_PrivacyImpactedStateChangeEvent e);

	/// <summary>
	/// DWebBrowserEvents2_BeforeNavigate2EventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
	/// <summary>
	/// DWebBrowserEvents2_NavigateComplete2EventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

	/// <summary>
	/// DWebBrowserEvents2_DocumentCompleteEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
		
	/// <summary>
	/// DWebBrowserEvents2_ProgressChangeEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
	/// <summary>
	/// DWebBrowserEvents2_PropertyChangeEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_PropertyChangeEventHandler(object sender, DWebBrowserEvents2_PropertyChangeEvent e);
	/// <summary>
	/// DWebBrowserEvents2_TitleChangeEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);
	/// <summary>
	/// DWebBrowserEvents2_StatusTextChangeEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
	/// <summary>
	/// DWebBrowserEvents2_OnToolBarEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_OnToolBarEventHandler(object sender, DWebBrowserEvents2_OnToolBarEvent e);
	/// <summary>
	/// DWebBrowserEvents2_OnMenuBarEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_OnMenuBarEventHandler(object sender, DWebBrowserEvents2_OnMenuBarEvent e);
	/// <summary>
	/// DWebBrowserEvents2_OnStatusBarEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_OnStatusBarEventHandler(object sender, DWebBrowserEvents2_OnStatusBarEvent e);
	/// <summary>
	/// DWebBrowserEvents2_OnFullScreenEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_OnFullScreenEventHandler(object sender, DWebBrowserEvents2_OnFullScreenEvent e);
	/// <summary>
	/// DWebBrowserEvents2_OnTheaterModeEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_OnTheaterModeEventHandler(object sender, DWebBrowserEvents2_OnTheaterModeEvent e);
	/// <summary>
	/// DWebBrowserEvents2_OnVisibleEventHandler delegate
	/// </summary>
	public delegate void DWebBrowserEvents2_OnVisibleEventHandler(object sender, DWebBrowserEvents2_OnVisibleEvent e);


}
