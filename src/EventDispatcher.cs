using System;
using System.Collections.Generic;
using UnityEngine;

public enum EvenID { OnGetNotification }

public static class EventDispatcherExtension
{
	static readonly Dictionary<EvenID, Action<object>> listeners = new Dictionary<EvenID, Action<object>>();
	
	public static void RegisterListener(this MonoBehaviour listener, EvenID eventID, Action<object> callback){
		listeners.TryGetValue(eventID, out var registered);
		listeners[eventID] = registered + callback;
	}
	
	// With no listener registered for the id, nothing happens.
	public static void PostEvent(this MonoBehaviour sender, EvenID eventID, object param){
		if(listeners.TryGetValue(eventID, out var callback)){
			callback(param);
		}
	}
}
