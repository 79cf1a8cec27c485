/*
 * Subscribes to the phone service's ApiMessageSent event on construction and writes each sent
 * message's local URI, remote URI and text to the console.
 */
using System;

namespace Kudu.ApiMessages
{
	public class ApiMessageManager 
	{
		public ApiMessageManager()
		{
			
			kudu.StartupService.Instance.MyPhoneService.MyApiMessageService.ApiMessageSent += msgSent;
		}
		
		private void msgSent(kudu.ApiMessage msg)
		{
			Console.WriteLine(" ************ api message sent out!!");
			Console.WriteLine(msg.LocalUri);
			Console.WriteLine(msg.RemoteUri);
			Console.WriteLine(msg.Message);
		}
	}
}
