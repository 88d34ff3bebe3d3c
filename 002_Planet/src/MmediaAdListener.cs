/*
 * Listens to the static ad events raised by MmediaAdAgent for banner, interstitial and prestitial
 * ads, plus the shown and hidden notifications, and writes one log line per event. The component
 * keeps its GameObject alive across scene loads and calls MmediaAd.Instance() when it wakes.
 * Subscription follows the component's enabled state: OnEnable attaches all seventeen handlers and
 * OnDisable detaches the same set, so the listener reacts only while enabled. No handler changes
 * any state; each one only logs, and only while _debug is set.
 */
using UnityEngine;

public class MmediaAdListener : MonoBehaviour {
	
	/// <summary>
	/// Gates every log call in the handlers below. It starts true and nothing in this class changes
	/// it, so every event is logged unless this value is edited.
	/// </summary>
	private bool _debug = true;
	
	private void Awake()
	{
		// Passing the component keeps its whole GameObject alive when a new scene loads, so the
		// subscriptions made in OnEnable carry across scene changes.
		DontDestroyOnLoad(this);
		// The return value is discarded; the call is made only for its effect. Unity runs Awake
		// before OnEnable, so this happens before any handler is attached.
		MmediaAd.Instance();
	}
	
    /// <summary>
    /// Each += here has a matching -= in OnDisable. An event added here without its removal there
    /// would leave the static event holding this component after it is disabled or destroyed.
    /// </summary>
    private void OnEnable ()
	{
        MmediaAdAgent.OnReceiveAd 					+= OnReceiveAd;
        MmediaAdAgent.OnFailedToReceiveAd			+= OnFailedToReceiveAd;
        MmediaAdAgent.OnPresentScreen				+= OnPresentScreen;
        MmediaAdAgent.OnDismissScreen				+= OnDismissScreen;
        MmediaAdAgent.OnLeaveApplication			+= OnLeaveApplication;
		
        MmediaAdAgent.OnReceiveAdInterstitial		+= OnReceiveAdInterstitial;
        MmediaAdAgent.OnFailedToReceiveAdInterstitial+= OnFailedToReceiveAdInterstitial;
        MmediaAdAgent.OnPresentScreenInterstitial	+= OnPresentScreenInterstitial;
        MmediaAdAgent.OnDismissScreenInterstitial	+= OnDismissScreenInterstitial;
        MmediaAdAgent.OnLeaveApplicationInterstitial+= OnLeaveApplicationInterstitial;
		
        MmediaAdAgent.OnReceiveAdPrestitial			+= OnReceiveAdPrestitial;
        MmediaAdAgent.OnFailedToReceiveAdPrestitial	+= OnFailedToReceiveAdPrestitial;
        MmediaAdAgent.OnPresentScreenPrestitial		+= OnPresentScreenPrestitial;
        MmediaAdAgent.OnDismissScreenPrestitial		+= OnDismissScreenPrestitial;
        MmediaAdAgent.OnLeaveApplicationPrestitial	+= OnLeaveApplicationPrestitial;
		
        MmediaAdAgent.OnAdShown						+= OnAdShown;
        MmediaAdAgent.OnAdHidden					+= OnAdHidden;
    }

    /// <summary>
    /// Mirrors OnEnable line for line. Because the agent events are static, a skipped removal would
    /// keep calling into this listener after it is disabled.
    /// </summary>
    private void OnDisable()
	{
        MmediaAdAgent.OnReceiveAd 					-= OnReceiveAd;
        MmediaAdAgent.OnFailedToReceiveAd			-= OnFailedToReceiveAd;
        MmediaAdAgent.OnPresentScreen				-= OnPresentScreen;
        MmediaAdAgent.OnDismissScreen				-= OnDismissScreen;
        MmediaAdAgent.OnLeaveApplication			-= OnLeaveApplication;
		
        MmediaAdAgent.OnReceiveAdInterstitial		-= OnReceiveAdInterstitial;
        MmediaAdAgent.OnFailedToReceiveAdInterstitial-= OnFailedToReceiveAdInterstitial;
        MmediaAdAgent.OnPresentScreenInterstitial	-= OnPresentScreenInterstitial;
        MmediaAdAgent.OnDismissScreenInterstitial	-= OnDismissScreenInterstitial;
        MmediaAdAgent.OnLeaveApplicationInterstitial-= OnLeaveApplicationInterstitial;
		
        MmediaAdAgent.OnReceiveAdPrestitial			-= OnReceiveAdPrestitial;
        MmediaAdAgent.OnFailedToReceiveAdPrestitial	-= OnFailedToReceiveAdPrestitial;
        MmediaAdAgent.OnPresentScreenPrestitial		-= OnPresentScreenPrestitial;
        MmediaAdAgent.OnDismissScreenPrestitial		-= OnDismissScreenPrestitial;
        MmediaAdAgent.OnLeaveApplicationPrestitial	-= OnLeaveApplicationPrestitial;
		
        MmediaAdAgent.OnAdShown						-= OnAdShown;
        MmediaAdAgent.OnAdHidden					-= OnAdHidden;
    }

    #region MMEDIA BANNER EVENT HANDLERS

    /// <summary>
    /// The banner handlers below only log, and each line starts with the runtime type name from
    /// GetType().
    /// </summary>
    private void OnReceiveAd()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnReceiveAd() Fired.");
    }

    /// <summary>
    /// err is the text supplied by the agent and is appended to the log line unchanged.
    /// </summary>
    private void OnFailedToReceiveAd(string err)
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnFailedToReceiveAd() Fired. Error: " + err);
    }

    private void OnPresentScreen()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnPresentScreen() Fired.");
    }

    private void OnDismissScreen()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnDismissScreen() Fired.");
    }

    private void OnLeaveApplication()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnLeaveApplication() Fired.");
    }

    #endregion

    #region MMEDIA INTERSTITIAL EVENT HANDLERS
    /// <summary>
    /// The interstitial handlers follow the same pattern as the banner ones, and only the failure
    /// handler carries error text.
    /// </summary>
    private void OnReceiveAdInterstitial()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnReceiveAdInterstitial() Fired.");
    }

    private void OnFailedToReceiveAdInterstitial(string err)
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnFailedToReceiveAdInterstitial() Fired. Error: " + err);
    }

    private void OnPresentScreenInterstitial()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnPresentScreenInterstitial() Fired.");
    }

    private void OnDismissScreenInterstitial()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnDismissScreenInterstitial() Fired.");
    }

    private void OnLeaveApplicationInterstitial()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnLeaveApplicationInterstitial() Fired.");
    }
    #endregion

    #region MMEDIA PRESTITIAL EVENT HANDLERS

    /// <summary>
    /// The prestitial handlers also only log, so adding behaviour for a format means editing these
    /// bodies rather than the subscriptions.
    /// </summary>
    private void OnReceiveAdPrestitial()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnReceiveAdPrestitial() Fired.");
    }

    private void OnFailedToReceiveAdPrestitial(string err)
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnFailedToReceiveAdPrestitial() Fired. Error: " + err);
    }

    private void OnPresentScreenPrestitial()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnPresentScreenPrestitial() Fired.");
    }

    private void OnDismissScreenPrestitial()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnDismissScreenPrestitial() Fired.");
    }

    private void OnLeaveApplicationPrestitial()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnLeaveApplicationPrestitial() Fired.");
    }

    #endregion
	
	
	/// <summary>
	/// OnAdShown and OnAdHidden are not tied to one ad format by their event names, and like the
	/// rest they only log.
	/// </summary>
	private void OnAdShown()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnAdShown() Fired.");
	}
	
	private void OnAdHidden()
	{
        if(_debug) Debug.Log(GetType().ToString() + " - OnAdHidden() Fired.");
	}
}
