/*
 * Callbacks for an ad opening, failing with an error, or being dismissed.
 */
using System;
namespace SDK.Common
{
	interface IAdListener
	{
		void OnOpendListener(String adsType, String param);
		
		void OnFailedListener(String adsType, String param, String error);
		
		void OnDismissListener(String adsType, String param);
	}
}
