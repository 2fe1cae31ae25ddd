using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets.Utility
{
    /// <summary>
    /// Unity adds a GUITexture when this component is attached.
    /// </summary>
    [RequireComponent(typeof(GUITexture))]
    public class ForcedReset : MonoBehaviour
    {
        // Update is called once per frame
        private void Update()
        {

                    // GetSceneAt(0) reloads the first loaded scene, which may not be the active
                    // one.
                    if (CrossPlatformInputManager.GetButtonDown("ResetObject"))
                    {
                        //reloading the level on mobile devices resets the cameras aspect so the controls are in the wrong place
                        //the controls are set up according to the aspect ratio on first run
                        //so absolutely must reload the entire scene, not just the camera
                        SceneManager.LoadScene(SceneManager.GetSceneAt(0).path);
                    }
        }

    }
}
