/*
 * Ensures the scene has an EventSystem on Awake, creating one with a standalone input module when
 * none is found.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour
{
		private void Awake()
		{
				if (!FindObjectOfType<EventSystem>())
				{
						GameObject eventSystemObject = new GameObject("EventSystem");
						eventSystemObject.AddComponent<EventSystem>();
						// Forcing the module active keeps it processing input without waiting for
						// its own activation check.
						eventSystemObject.AddComponent<StandaloneInputModule>().forceModuleActive = true;
				}
		}
}
