/*
 * Plain data holders for an app request and for a friend's ID, name and picture URL.
 */
using UnityEngine;

public class RequestData
	{
		public string SenderName;
		public string SenderID;
		public string AskingFor;
		
		public string RequestID;
		
		public bool IsSelected;
	}
public class FriendsDetails {
	public string ID;
	public string FirstName;
	public string ImageURL;
}
