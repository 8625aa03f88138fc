/*
 * Fades a full-screen sprite from its starting alpha to transparent and can chain a fade back that
 * ends in loading nextScene. Start stores the sprite colour and a copy with alpha 0, then runs
 * FadeIn if intro is set. When FadeIn ends with outro set, FadingOut takes over. Instance points
 * at the last one to run Start.
 */
using UnityEngine;
using System.Collections;

public class TransitionEffect : MonoBehaviour
{
	private SpriteRenderer sr;
	private Color initialColor;
	private  Color targetColor;
	public float fadeDuration;
	public float sceneDuration;
	public bool intro, outro;
	public static TransitionEffect Instance;

	public string nextScene;
	void Start ()
	{
		Instance = this;
		sr = GetComponent<SpriteRenderer> ();
		initialColor = sr.color;
		targetColor = new Color (initialColor.r, initialColor.g, initialColor.b, 0f);

		if (intro)
		{
			StartCoroutine (FadeIn());
		}
	}

	IEnumerator FadeIn ()
	{
		transform.position = new Vector3 (0, 0, -6);

		// time advances by deltaTime/fadeDuration, so the fade lasts fadeDuration seconds: a
		// fadeDuration of 0.5 reaches 1 after half a second.
		for (float time = 0; time < 1; time += Time.deltaTime * (1 / fadeDuration))
		{
			float alpha = Mathf.Lerp (initialColor.a, targetColor.a, time);
			sr.color = new Color (targetColor.r, targetColor.g, targetColor.b, alpha);
			yield return null;
		}

		if (outro)
		{
			StartCoroutine (FadingOut (nextScene));
		}
	}

	IEnumerator FadingOut(string nextScene)
	{
		transform.position = new Vector3 (0, 0, -6);

		if (sceneDuration != 0)
		{
			yield return new WaitForSeconds (sceneDuration - 2 * fadeDuration);
		}

		// Lerp clamps t to 1, so alpha is back at its start after fadeDuration and then holds for
		// another fadeDuration. With sceneDuration 5 and fadeDuration 1, this gives a 3 second
		// wait, a 1 second fade and a 1 second hold before the load.
		for (float time = 0; time < 2; time += Time.deltaTime * (1 / fadeDuration))
		{
			float alpha = Mathf.Lerp (targetColor.a, initialColor.a, time);
			sr.color = new Color (targetColor.r, targetColor.g, targetColor.b, alpha);
			yield return null;
		}

		Application.LoadLevel (nextScene);
	}

	IEnumerator FadeOut ()
	{
		transform.position = new Vector3 (0, 0, -6);

		if (sceneDuration != 0)
		{
			yield return new WaitForSeconds (sceneDuration - 2 * fadeDuration);
		}

		for (float time = 0; time < 2; time += Time.deltaTime * (1 / fadeDuration))
		{
			float alpha = Mathf.Lerp (targetColor.a, initialColor.a, time);
			sr.color = new Color (targetColor.r, targetColor.g, targetColor.b, alpha);
			yield return null;
		}
	}

	void Update ()
	{
		if (transform.position.y <= -8)
		{
			Destroy (gameObject);
		}
	}
	
	
}
