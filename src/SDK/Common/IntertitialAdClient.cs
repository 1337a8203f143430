using System;
namespace SDK.Common
{
	/// <summary>
	/// The load calls return nothing, while the two load-and-show calls return a bool. Every call
	/// takes one string.
	/// </summary>
	interface IntertitialAdClient
	{
		//Add ad listener
		void setAdListener();
		
		//show adwith load action
		bool loadAndShow(String param);
		
		//load ad without need activity.
		bool loadAndShowWithoutActivity(String param);
		
		//load ad
		void loadAd(String param);
		
		//load ad without need activity.
		void loadAdWithoutActivity(String param);
		
		//show ad
		void showAd(String param);
		
		void showTest(String str);
	}
}
