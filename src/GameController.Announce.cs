using UnityEngine;

public partial class GameController
{
	/// <summary>
	/// Shows the level text with the level number after it, drawn with clones of level0..level9,
	/// and takes both away after the 4 seconds of HideLevelAnnounce.
	/// </summary>
	public void levelAnnounce()
	{
		levelTextRenderer.enabled = true;
		StartCoroutine(HideLevelAnnounce());
		Transform[] digits = new Transform[] { level0, level1, level2, level3, level4, level5, level6, level7, level8, level9 };
		string text = level.ToString();
		for (int num = 0; num < text.Length; num++)
		{
			Transform transform = (Transform)UnityEngine.Object.Instantiate(digits[text[num] - '0'], levelTextObject.transform.position + new Vector3(-1.5f - 0.5f * num, 0f, 0f), Quaternion.identity);
			transform.parent = levelTextObject.transform;
			StartCoroutine(destroyAfterTimer(transform.gameObject, 4f));
			if (num == 0)
			{
				levelDigit1 = transform;
			}
			else if (num == 1)
			{
				levelDigit2 = transform;
			}
			else
			{
				levelDigit3 = transform;
			}
		}
	}
}
