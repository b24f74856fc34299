/*
 * Callback that takes an ad type, an event name and a parameter string.
 */
using UnityEngine;

namespace admob
{
	internal interface IAdmobListener {
		void onAdmobEvent (string adtype, string eventName, string paramString);
	}
}
