using System;

namespace NorleRio
{
	/// <summary>
	/// The object WelvaVel reaches through remoting on tcp 8082: its members read and write the
	/// service's counters in the service's own process.
	/// </summary>
	public class CommObject : MarshalByRefObject
	{
		public int SendFlag
		{
			get {return CommService.Service.SendFlag;}
			set {CommService.Service.SendFlag = value;}
		}
		public int MessageCount
		{
			get {return CommService.Service.MessageCount;}
		}
	}
}
