using UnityEngine;
using System.Collections.Generic;

/*
* class NotificationCenter
*
* Keeps, for each notification name, the components that observe it, and hands every posted
* Notification to them by that name, as SendMessage does (private methods too). Observers that
* were destroyed are dropped when a notification finds them.
*/
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;
	private Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null)
			defaultCenter = new NotificationCenter();
		return defaultCenter;
	}

	public void AddObserver(Component observer, string name)
	{
		if (!notifications.ContainsKey(name))
			notifications[name] = new List<Component>();
		notifications[name].Add(observer);
	}

	public void PostNotification(Component aSender, string aName)
	{
		PostNotification(new Notification(aSender, aName));
	}

	public void PostNotification(Component aSender, string aName, object aData)
	{
		PostNotification(new Notification(aSender, aName, aData));
	}

	public void PostNotification(Notification aNotification)
	{
		List<Component> observers;
		if (!notifications.TryGetValue(aNotification.name, out observers))
			return;
		foreach (Component observer in observers.ToArray())
		{
			if (observer == null)
				observers.Remove(observer);
			else
				observer.SendMessage(aNotification.name, aNotification, SendMessageOptions.DontRequireReceiver);
		}
	}
}
