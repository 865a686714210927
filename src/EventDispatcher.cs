/*
 * Keeps one static multicast callback per EventID, shared by every MonoBehaviour. Registering from
 * any behaviour adds to that id's chain. Posting from any behaviour calls the whole chain in
 * registration order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum EventID { OnGetNotification }

public static class EventDispatcherExtension
{
	static readonly Dictionary<EventID, Action<object>> listeners = new Dictionary<EventID, Action<object>>();
	
	public static void RegisterListener(this MonoBehaviour listener, EventID eventID, Action<object> callback){
		listeners.TryGetValue(eventID, out var registered);
		// If the id has no entry yet, registered is null, and null plus callback is just callback.
		// Registering the same callback twice makes it run twice.
		listeners[eventID] = registered + callback;
	}
	
	// With no listener registered for the id, nothing happens.
	public static void PostEvent(this MonoBehaviour sender, EventID eventID, object param){
		if(listeners.TryGetValue(eventID, out var callback)){
			callback(param);
		}
	}
}
