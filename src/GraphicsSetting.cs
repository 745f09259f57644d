using UnityEngine;

public class GraphicsSetting : MonoBehaviour
{
    public void ChangeQuality(int x)
    {
        QualitySettings.SetQualityLevel(x);
    }
}
