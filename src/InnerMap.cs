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
        var v = new Vector3[4];
        InnerMapRect.GetLocalCorners(v);

        float mapRadius;

        if (Mathf.Abs(v[0].x) < Mathf.Abs(v[0].y))
        {
            mapRadius = Mathf.Abs(v[0].x);
        }
        else
        {
            mapRadius = Mathf.Abs(v[0].y);
        }

        return mapRadius;
    }
    
}
