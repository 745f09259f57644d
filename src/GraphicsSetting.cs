/*
 * Sets the quality level to whatever index the caller passes.
 */
using UnityEngine;

public class GraphicsSetting : MonoBehaviour
{
    public void ChangeQuality(int level)
    {
        QualitySettings.SetQualityLevel(level);
    }
}
