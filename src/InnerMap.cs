/*
 * Provides the minimap Image's RectTransform, looked up on first use and cached. It also derives
 * the map's radius from the rect's local corners.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(Image))]
public class InnerMap : MonoBehaviour
{
    private RectTransform _innerMapRect;

    public RectTransform InnerMapRect
    {
        get
        {
            if (!_innerMapRect)
            {
                _innerMapRect = GetComponent<RectTransform>();
            }

            return _innerMapRect;
        }
    }

    public float getMapRadius()
    {
        var corners = new Vector3[4];
        InnerMapRect.GetLocalCorners(corners);

        float mapRadius;

        // Only the bottom-left corner is read, and the smaller of its absolute x and y becomes the
        // radius. With a centred pivot, a 200x100 rect gives (-100,-50) and a radius of 50.
        if (Mathf.Abs(corners[0].x) < Mathf.Abs(corners[0].y))
        {
            mapRadius = Mathf.Abs(corners[0].x);
        }
        else
        {
            mapRadius = Mathf.Abs(corners[0].y);
        }

        return mapRadius;
    }
    
}
