/*
 * Shows the player's three fashion values every frame. The labels get each type's name from
 * StatusManager and the text fields get the matching StatusManager values, so the display follows
 * changes with no event wiring.
 */
using UnityEngine;

public class GirlStatusManager : MonoBehaviour
{

    [SerializeField]
    private UnityEngine.UI.Text labelMyCoolValue;

    [SerializeField]
    private UnityEngine.UI.Text labelMyGirlyValue;

    [SerializeField]
    private UnityEngine.UI.Text labelMySexyValue;


    [SerializeField]
    private UnityEngine.UI.Text textMyCoolValue;

    [SerializeField]
    private UnityEngine.UI.Text textMyGirlyValue;

    [SerializeField]
    private UnityEngine.UI.Text textMySexyValue;
    
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame and rewrites all six texts even when nothing has changed.
        SetMyStatus();
    }


    void SetMyStatus()
    {

        // Labels show the type name only; the score goes in its own text field.
        labelMyCoolValue.text    = StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Cool, isShowTotalFashionValue: false);
        labelMyGirlyValue.text   = StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Girly, isShowTotalFashionValue: false);
        labelMySexyValue.text    = StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Sexy, isShowTotalFashionValue: false);

        // Read straight from StatusManager's static properties, so this component needs only its
        // six Inspector references.
        textMyCoolValue.text     = StatusManager.FashionValue_Cool.ToString();
        textMyGirlyValue.text    = StatusManager.FashionValue_Girly.ToString();
        textMySexyValue.text     = StatusManager.FashionValue_Sexy.ToString();

    }

}
