// A stand-in for Standard Assets' cross-platform input: it hands on to the engine's Input.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static bool GetButtonDown(string name)
        {
            return Input.GetButtonDown(name);
        }
    }
}
