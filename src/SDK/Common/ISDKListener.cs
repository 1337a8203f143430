/*
 * Callbacks signalling SDK finishing, finished execution, or an error.
 */
namespace SDK.Common
{
	interface ISDKListener
	{
		void OnFinishedListener();
		void OnFinishedExcuteListener();
		void OnErrorListener();
	}
}
