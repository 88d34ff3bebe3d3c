/*
 * Subscribes to every static ad event on FlurryAdAgent while the component is enabled and writes a
 * log line for each one, with the error text for the two failure events. In Awake it passes the
 * shared static _instanceFound flag and its own GameObject to FlurryAdAgent.RetainGameObject, then
 * calls FlurryAd.Instance(). Handlers are attached in OnEnable and detached in OnDisable, so the
 * component only reacts while enabled. No handler does anything beyond logging.
 */
using UnityEngine;

public class FlurryAdListener : MonoBehaviour 
{	
	/// <summary>
	/// Every handler checks this flag before logging; it starts true and no code here changes it.
	/// </summary>
	private bool _debug = true;

	/// <summary>
	/// Static, so one value is shared by all instances of this component; it is passed by ref so
	/// RetainGameObject can read and set it.
	/// </summary>
	private static bool _instanceFound = false;
	void Awake ()
	{
		FlurryAdAgent.RetainGameObject( ref _instanceFound, gameObject );
		FlurryAd.Instance();
	}

	void OnEnable ()
	{
		// The events are static, so each subscription holds a reference to this instance until it
		// is removed in OnDisable.
		FlurryAdAgent.OnReceiveAd 					+= OnReceiveAd;
		FlurryAdAgent.OnFailedToReceiveAd 			+= OnFailedToReceiveAd;
		FlurryAdAgent.OnPresentScreen 				+= OnPresentScreen;
		FlurryAdAgent.OnDismissScreen 				+= OnDismissScreen;
		FlurryAdAgent.OnLeaveApplication 			+= OnLeaveApplication;
		FlurryAdAgent.OnReceiveAdInterstitial 		+= OnReceiveAdInterstitial;
		FlurryAdAgent.OnFailedToReceiveAdInterstitial += OnFailedToReceiveAdInterstitial;
		FlurryAdAgent.OnPresentScreenInterstitial 	+= OnPresentScreenInterstitial;
		FlurryAdAgent.OnDismissScreenInterstitial 	+= OnDismissScreenInterstitial;
		FlurryAdAgent.OnLeaveApplicationInterstitial 	+= OnLeaveApplicationInterstitial;
		FlurryAdAgent.OnAdShown						+= OnAdShown;
		FlurryAdAgent.OnAdHidden					+= OnAdHidden;
		FlurryAdAgent.OnVideoAdFinished				+= OnVideoAdFinished;
	}

	void OnDisable ()
	{
		// Must mirror the OnEnable list one for one; any handler left attached would keep firing
		// on a disabled or destroyed component.
		FlurryAdAgent.OnReceiveAd 					-= OnReceiveAd;
		FlurryAdAgent.OnFailedToReceiveAd 			-= OnFailedToReceiveAd;
		FlurryAdAgent.OnPresentScreen 				-= OnPresentScreen;
		FlurryAdAgent.OnDismissScreen 				-= OnDismissScreen;
		FlurryAdAgent.OnLeaveApplication 			-= OnLeaveApplication;
		FlurryAdAgent.OnReceiveAdInterstitial 		-= OnReceiveAdInterstitial;
		FlurryAdAgent.OnFailedToReceiveAdInterstitial -= OnFailedToReceiveAdInterstitial;
		FlurryAdAgent.OnPresentScreenInterstitial 	-= OnPresentScreenInterstitial;
		FlurryAdAgent.OnDismissScreenInterstitial 	-= OnDismissScreenInterstitial;
		FlurryAdAgent.OnLeaveApplicationInterstitial 	-= OnLeaveApplicationInterstitial;
		FlurryAdAgent.OnAdShown						-= OnAdShown;
		FlurryAdAgent.OnAdHidden					-= OnAdHidden;
		FlurryAdAgent.OnVideoAdFinished				-= OnVideoAdFinished;
	}

	void OnReceiveAd()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnReceiveAd() Fired.");
	}
	/// <summary>
	/// The error text is appended exactly as the agent passes it.
	/// </summary>
	void OnFailedToReceiveAd(string err)
	{ 
		if(_debug)
			Debug.Log(GetType()+" - OnFailedToReceiveAd() Fired. Error: "+err); 
	}
	void OnPresentScreen()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnPresentScreen() Fired.");
	}
	void OnDismissScreen()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnDismissScreen() Fired."); 
	}
	void OnLeaveApplication()
	{ 
		if(_debug)
			Debug.Log(GetType()+" - OnLeaveApplication() Fired."); 
	}
	void OnReceiveAdInterstitial()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnReceiveAdInterstitial() Fired."); 
	}
	void OnFailedToReceiveAdInterstitial(string err)
	{
		if(_debug)
			Debug.Log(GetType()+" - OnFailedToReceiveAdInterstitial() Fired. Error: "+err);
	}
	void OnPresentScreenInterstitial()
	{ 
		if(_debug)
			Debug.Log(GetType()+" - OnPresentScreenInterstitial() Fired.");
	}
	void OnDismissScreenInterstitial()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnDismissScreenInterstitial() Fired.");
	}
	void OnLeaveApplicationInterstitial()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnLeaveApplicationInterstitial() Fired.");
	}
	void OnAdShown()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnAdShown() Fired.");
	}
	void OnAdHidden()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnAdHidden() Fired.");
	}
	void OnVideoAdFinished()
	{
		if(_debug)
			Debug.Log(GetType()+" - OnVideoAdFinished() Fired.");
	}
}
