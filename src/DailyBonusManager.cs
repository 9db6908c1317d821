/*
 * Shows a row of daily reward buttons and lets the player claim today's coins once. Awake labels
 * each button with its reward and day number, and routes every day button and the close button (id
 * 100) to OnButtonClick. Start passes the stored bonus count to Init, which paints each day as
 * past, today or future. A claim credits the coins for the stored day, records the claim, then
 * dismisses and destroys the dialog and clears the menu scene's reference to it.
 */
using UnityEngine;

public class DailyBonusManager : MonoBehaviour, OnButtonClickListener
{
    public Transform[] buttonBonus;
    public GameObject buttonClose;

    /// <summary>
    /// Raw value given to Init, stored before any modulo; -1 means every bonus is already taken,
    /// and OnButtonClick reduces it with % 7 when claiming.
    /// </summary>
    private int bonusIndex;

    /// <summary>
    /// Sprite names for past, current and future days; Init writes each one to both the UISprite
    /// and the button's normalSprite so the two agree.
    /// </summary>
    public string bgYesterday = "hui";

    public string bgToday = "huang";

    public string bgTomorrow = "lv";

    void Awake()
    {
        GameHelper.InitButtonClickListener(buttonClose, 100, this);
        for (int i = 0; i < buttonBonus.Length; i++)
        {
            if (buttonBonus[i] == null)
                continue;
            // The reward comes from Var.dailyReward at the same index, so slot i shows day i + 1
            // and that day's coin value.
            buttonBonus[i].Find("Label").GetComponent<UILabel>().text = "" + Var.dailyReward[i];
            buttonBonus[i].Find("day/Label").GetComponent<UILabel>().text = "" + (i + 1);
            // Each day button reports its array index as its id, which leaves 100 free for the
            // close button.
            GameHelper.InitButtonClickListener(buttonBonus[i].gameObject, i, this);
        }
    }

    public void Start()
    {
        Init(GameVar.GetBonusCount());
    }

    public void OnButtonClick(int buttonId)
    {
        if (buttonId == 100) //close button
        {
            // Passing true makes the dialog destroy itself once the dismiss delay ends, and the
            // menu scene's reference is cleared so it no longer points at the dialog.
            GameHelper.DismissDialog(gameObject, true);
            Singleton<MenuScene>.Instance.panelDailyBonus = null;
        }
        else if (buttonId >= 0 && buttonId < buttonBonus.Length)
        {
            // The pressed button's id is only range-checked: the reward credited is always for the
            // stored day, and nothing is claimed when Init was given -1.
            if (bonusIndex >= 0)
            {
                SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_COINS);

                // Example: a stored index of 9 maps to slot 2, so the third day's button is
                // disabled and Var.dailyReward[2] coins are saved.
                buttonBonus[bonusIndex%7].GetComponent<UIButton>().enabled = false;
                GameVar.SaveCoins(Var.dailyReward[bonusIndex % 7]);
                GameVar.SetBonusCountGet();

                GameHelper.DismissDialog(gameObject, true);
                Singleton<MenuScene>.Instance.panelDailyBonus = null;
            }
        }
    }

    public void Init(int bonusIndex)
    {
        // The field keeps the unreduced value; only the parameter is reduced further down.
        this.bonusIndex = bonusIndex;
        Debug.Log("---bonus dialog init: " + bonusIndex);
        if (bonusIndex == -1)  //all bonus get
        {
            int bonus_have_get = GameVar.GetBonusCountAlreadyGot();
            // Only the collected count modulo 7 is shown. For example, 10 collected gives 3, so
            // slots 0–3 get the past look, the rest get the future look, and every button is
            // disabled.
            bonus_have_get %= 7;
            for (int i = 0; i <= bonus_have_get; i++)
            {
                buttonBonus[i].GetComponent<UISprite>().spriteName = bgYesterday;
                buttonBonus[i].GetComponent<UIButton>().normalSprite = bgYesterday;
                buttonBonus[i].GetComponent<UIButton>().enabled = false;
                buttonBonus[i].Find("light").gameObject.active = false;
            }
            for (int i = bonus_have_get + 1; i < buttonBonus.Length; i++)
            {
                buttonBonus[i].GetComponent<UISprite>().spriteName = bgTomorrow;
                buttonBonus[i].GetComponent<UIButton>().normalSprite = bgTomorrow;
                buttonBonus[i].GetComponent<UIButton>().enabled = false;
                buttonBonus[i].Find("light").gameObject.active = false;
            }
        }
        else
        {
            // Example: 9 becomes 2, so slot 2 gets the today sprite, an enabled button and its
            // light, slots 0–1 get the past look and slots from 3 on get the future look.
            bonusIndex %= 7;
            if (bonusIndex >= 0 && bonusIndex < buttonBonus.Length)
            {
                buttonBonus[bonusIndex].GetComponent<UISprite>().spriteName = bgToday;
                buttonBonus[bonusIndex].GetComponent<UIButton>().normalSprite = bgToday;
                buttonBonus[bonusIndex].GetComponent<UIButton>().enabled = true;
                buttonBonus[bonusIndex].Find("light").gameObject.active = true;
            }
            for (int i = 0; i < bonusIndex; i++)
            {
                buttonBonus[i].GetComponent<UISprite>().spriteName = bgYesterday;
                buttonBonus[i].GetComponent<UIButton>().normalSprite = bgYesterday;
                buttonBonus[i].GetComponent<UIButton>().enabled = false;
                buttonBonus[i].Find("light").gameObject.active = false;
            }
            for (int i = bonusIndex + 1; i < buttonBonus.Length; i++)
            {
                buttonBonus[i].GetComponent<UISprite>().spriteName = bgTomorrow;
                buttonBonus[i].GetComponent<UIButton>().normalSprite = bgTomorrow;
                buttonBonus[i].GetComponent<UIButton>().enabled = false;
                buttonBonus[i].Find("light").gameObject.active = false;
            }
        }

    }
}
