/*
 * Shows the Text object while the pointer hovers over this element and hides it on exit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtnOverLogic : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject Text;
    public void OnPointerEnter(PointerEventData eventData)
    {
        Text.SetActive(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Text.SetActive(false);
    }
}
