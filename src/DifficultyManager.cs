/*
 * Marks one difficulty sprite as selected and swaps a label's text with a fade. SetDifficultyLevel
 * fades the label out over 0.2 s, then an Invoke of ChangeDifficultyText writes the new name and
 * fades it back in.
 */
using UnityEngine;

public class DifficultyManager: MonoBehaviour {
	public UISprite[] difficultyLevels;
	public UILabel difficultyText ;
	public TweenAlpha actionDifficultyText;
	string[] texts = { "Very Easy", "Easy", "Medium", "Hard", "Very Hard" };
	/// <summary>
	/// Starts at -1 so the first call with any valid index is never skipped as a repeat. The level
	/// must index both difficultyLevels and the five-entry texts array.
	/// </summary>
	int difficultyLevel = -1;
	public void SetDifficultyLevel(int level){
		if (level == difficultyLevel)
			return;
		difficultyLevel = level;
		for(int i = 0; i < difficultyLevels.Length; i++){
			difficultyLevels[i].spriteName = "difa";
		}
		difficultyLevels[level].spriteName = "difb";

		actionDifficultyText.from = 1;
		actionDifficultyText.to = 0;
		actionDifficultyText.duration = 0.2f;
		actionDifficultyText.ResetToBeginning ();
		actionDifficultyText.PlayForward ();
		Invoke("ChangeDifficultyText", actionDifficultyText.delay + actionDifficultyText.duration);
	}

	
	public void ChangeDifficultyText(){
		difficultyText.text = texts [difficultyLevel];
		actionDifficultyText.from = 0;
		actionDifficultyText.to = 1;
		actionDifficultyText.duration = 0.2f;
		actionDifficultyText.ResetToBeginning ();
		actionDifficultyText.PlayForward ();
	}
}
