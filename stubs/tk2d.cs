// Stand-in for 2D Toolkit (tk2d): its button, a behaviour whose taps the host delivers only while it
// is enabled, and the sprite collection type that the first commit's interface names.
using UnityEngine;

public class tk2dButton : MonoBehaviour { }

public class tk2dSpriteCollectionData : MonoBehaviour { }
