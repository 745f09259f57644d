/*
 * Holds a minimap arrow's RectTransform, looked up lazily and cached, and sets the arrow's
 * rotation from a quaternion supplied by the caller.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour
{
    RectTransform _arrowRect;

    public RectTransform ArrowRect
    {
        get
        {
            if (!_arrowRect)
            {
                _arrowRect = GetComponent<RectTransform>();

                // No RequireComponent guards this lookup, so a miss logs an error and the getter
                // returns null.
                if (!_arrowRect)
                {
                    Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
                }
            }

            return _arrowRect;
        }
    }

    public void rotate(Quaternion quat)
    {
        // This is world-space rotation, so it replaces the parent's rotation rather than adding to
        // it.
        ArrowRect.rotation = quat;
    }
}
