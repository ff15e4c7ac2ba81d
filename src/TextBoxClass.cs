/*
 * Shows a string in the first child Text and logs its and the Image's rectangles.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TextBoxClass : MonoBehaviour
{
	public Text txt;
	public Image img;

	public virtual void Awake()
	{
		// Awake runs during Instantiate, so these are set before SetText.
		txt = (Text)gameObject.GetComponentInChildren(typeof(Text));
		img = (Image)gameObject.GetComponentInChildren(typeof(Image));
	}

	public virtual void SetText(string t)
	{
		txt.text = t;
        Debug.Log("text  = " + txt.rectTransform.rect);
        Debug.Log("image = " + img.rectTransform.rect);
    }
}
