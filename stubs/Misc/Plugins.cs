// Plain stand-ins for plug-ins of the game's that are not rebuilt: SpringBone (hair physics: counts the
// updates it is given), BloomOptimized (an image effect) and GameFeatController (icon ads: keeps only
// whether its icons are shown).
using UnityEngine;

public class SpringBone : MonoBehaviour
{
    public int updateCount { get; private set; }
    public void UpdateSpring() { updateCount++; }
}

public class GameFeatController : MonoBehaviour
{
    public bool iconsVisible { get; private set; }
    public void visibleIconAd() { iconsVisible = true; }
    public void invisibleIconAd() { iconsVisible = false; }
}

namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : MonoBehaviour
    {
        public float intensity = 0.75f;
        public float threshold = 0.25f;
    }
}
