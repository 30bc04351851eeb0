/*
 * Returns the first GameObject, starting with the component's own transform and going down through
 * its children, whose name matches exactly, or null if none does.
 */
using UnityEngine;

public static class ComponentExtensions
{
    public static GameObject FindDeep(this Component self, string name, bool includeInactive = false)
    {
        var transforms = self.GetComponentsInChildren<Transform>(includeInactive);
        foreach (var t in transforms)
        {
            if (t.name == name)
            {
                return t.gameObject;
            }
        }

        return default;
    }
}
