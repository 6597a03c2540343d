using UnityEngine;

/* 
* class Notification
*
* This class defines a notification being sent to all of the registered observers.
* Send the notification name and whatever you want the observers to be able to see
* about this notification.
*/ 
public class Notification
{
	public Component sender;
	public string name;			// name of the notification
	public object data;			// anything the sender wants to send

	// Constructor
	public Notification (Component aSender, string aName)
	{
		sender = aSender;
		name = aName;
		// No data is sent here, so receivers reading data get null.
		data = null;
	}
	
	// Constructor
	public Notification (Component aSender, string aName, object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
