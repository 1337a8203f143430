using System;

namespace SDK.Common
{
	/// <summary>
	/// showTest has the same signature as the one on IntertitialAdClient.
	/// </summary>
	interface SDKClient
	{
		//start sdk
		void startSDK();
		//exit app
		void exitApp();
		
		void showTest(String str);
	}
}
