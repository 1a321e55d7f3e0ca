/*
 * Fades a UILabel's alpha linearly from 1 to 0 over fadeTime seconds, counted from Start, then
 * destroys its object. SetText must run before the first Update, because it fetches the label.
 */
using UnityEngine;

public class Toast : MonoBehaviour
{
	private float startTime;
	public float fadeTime = 1f;
	private UILabel label;

	private void Start()
	{
		startTime = Time.time;
	}

	private void Update()
	{
		float alpha = 1f - (Time.time - startTime) / fadeTime;
		label.alpha = alpha;
		if (alpha <= 0f)
		{
			Destroy(gameObject);
		}
	}

	public void SetText(string text)
	{
		label = GetComponent<UILabel>();
		label.text = text;
	}
}
