/*
 * Gives the main menu a start action that switches both splines on, then shows the menu.
 */
using UnityEngine;

public class player : MonoBehaviour
{
    public Behaviour spline;
    public Behaviour cameraspline;

    private void Start()
    {
        MainMenu.instance.startAction = () =>
        {
            spline.enabled = true;
            cameraspline.enabled = true;
        };
        MainMenu.instance.gameObject.SetActive(true);
    }

    public void regen()
    {
        enabled = true;
    }
}
