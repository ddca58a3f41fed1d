/*
 * OnPromo opens whatever address is stored in the url field, using the platform's URL handler.
 */
using UnityEngine;

public class Promo : MonoBehaviour
{
    public string url = "";

    public void OnPromo()
    {
        Application.OpenURL(url);
    }
}
