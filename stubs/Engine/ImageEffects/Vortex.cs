// Stand-in for Unity's Standard Assets image effects: Vortex keeps its angle and draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Vortex : MonoBehaviour
    {
        public float angle;
    }
}
