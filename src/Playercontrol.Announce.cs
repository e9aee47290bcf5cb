using UnityEngine;

public partial class Playercontrol {

/// <summary>
/// Shows the level text with the level number after it, drawn with clones of level0..level9, and
/// takes both away after the 3 seconds of HideLevelAnnounce.
/// </summary>
public void levelAnnounce () {
	levelTextRenderer.enabled=true;
	StartCoroutine(HideLevelAnnounce());
	string levelArray=level.ToString();
	for(int iterator=0;iterator<levelArray.Length;iterator++)
	{
		Transform digit=placeDigit(levelArray[iterator],levelTextObject.transform,new Vector3(-1.5f-0.5f*iterator,0,0));
		StartCoroutine(destroyAfterTimer(digit.gameObject,3));
		if(iterator==0)
		{
		levelDigit1=digit;
		}
		else if(iterator==1)
		{
		levelDigit2=digit;
		}
		else
		{
		levelDigit3=digit;
		}
	}
}

/// <summary>
/// Puts the records that takeDamage keeps on the menu screen: kills on the first row, level on the
/// second. The digit clones carry the "digit" tag, so starting a game clears them.
/// </summary>
public void mainMenuScores () {
	string killsArray=PlayerPrefs.GetInt("recordKills").ToString();
	for(int iterator=0;iterator<killsArray.Length;iterator++)
	{
		placeDigit(killsArray[iterator],menuScreen,new Vector3(-0.5f*iterator,0,0));
	}
	string levelArray=PlayerPrefs.GetInt("recordLevel").ToString();
	for(int iterator=0;iterator<levelArray.Length;iterator++)
	{
		placeDigit(levelArray[iterator],menuScreen,new Vector3(-0.5f*iterator,-0.6f,0));
	}
}

private Transform placeDigit (char digitChar,Transform holder,Vector3 offset) {
	Transform[] digits={level0,level1,level2,level3,level4,level5,level6,level7,level8,level9};
	Transform digit=(Transform)Instantiate(digits[digitChar-'0'],holder.position+offset,Quaternion.identity);
	digit.parent=holder;
	return digit;
}
}
