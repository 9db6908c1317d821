using UnityEngine;

public class EquipManager: MonoBehaviour {
	public UISprite[] sprites;
	public UILabel text ;
	public TweenAlpha actionText;
	public UISprite[] progressSprite;
	float[] progressSpriteAmount1;
	float[] progressSpriteAmount2;
	float[] progressSpriteAmount3;
	string[] textNames;
	int shownIndex = -1;
	public void SetTextNames(string[] names){
		this.textNames = names;
	}
	
	public void SetProgressSpriteAmount(float[] amounts1, float[] amounts2 = null, float[] amounts3 = null){
		progressSpriteAmount1 = amounts1;
		progressSpriteAmount2 = amounts2;
		progressSpriteAmount3 = amounts3;
	}
	/// <summary>
	/// index is used for sprites, textNames and every progress array that was given, so it must be in
	/// range for all of them. Progress bars 0..2 take their fill from arrays 1..3 respectively.
	/// Null arrays or null bars are skipped.
	/// </summary>
	public void SetIndex(int index){
		shownIndex = index;
		for(int i = 0; i < sprites.Length; i++){
			sprites[i].spriteName = "difa";
		}
		sprites[index].spriteName = "difb";
		if (progressSprite != null)
		{
			for (int i = 0; i < progressSprite.Length; i++)
			{
				if (progressSprite[i] == null)
					continue;
				if (i == 0 && progressSpriteAmount1 != null)
				{
					this.progressSprite[0].fillAmount = this.progressSpriteAmount1[index];
				}
				if (i == 1 && progressSpriteAmount2 != null)
				{
					this.progressSprite[1].fillAmount = this.progressSpriteAmount2[index];
				}
				if (i == 2 && progressSpriteAmount3 != null)
				{
					this.progressSprite[2].fillAmount = this.progressSpriteAmount3[index];
				}
			}
		}
		actionText.from = 1;
		actionText.to = 0;
		actionText.duration = 0.2f;
		actionText.ResetToBeginning();
		actionText.PlayForward();
		// SetTextNames must be called before this fires, or textNames is null.
		Invoke("ChangeText", actionText.delay + actionText.duration);
	}

	private void ChangeText()
	{
		text.text = textNames[shownIndex];
		actionText.from = 0;
		actionText.to = 1;
		actionText.duration = 0.2f;
		actionText.ResetToBeginning();
		actionText.PlayForward();
	}
}
