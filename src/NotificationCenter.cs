using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The one centre that hands named notifications to the components observing them. Each observer
/// gets a Notification through SendMessage, so its method must have the notification's name.
/// </summary>
public class NotificationCenter {

	static NotificationCenter defaultCenter;
	Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>> ();

	public static NotificationCenter DefaultCenter () {

		if (defaultCenter == null) {
			defaultCenter = new NotificationCenter ();
		}
		return defaultCenter;

	}

	public void AddObserver (Component observer, string name) {

		if (!observers.ContainsKey (name)) {
			observers [name] = new List<Component> ();
		}
		observers [name].Add (observer);

	}

	public void PostNotification (Component aSender, string aName) {

		if (!observers.ContainsKey (aName)) {
			return;
		}
		// A scene load destroys observers; destroyed ones equal null and are dropped.
		observers [aName].RemoveAll (observer => observer == null);
		Notification notification = new Notification (aSender, aName);
		foreach (Component observer in observers [aName].ToArray ()) {
			observer.SendMessage (aName, notification);
		}

	}
}
