/*
 * Animates a horizontal slot reel of ten head icons, 180 units apart on an 1800-unit loop.
 * StartRolling sets a state and speeds; Update then steps STATE_PRE, a wind-up, then STATE_RUNNING
 * at constant speed until three cards remain. STATE_REVERSE follows, overshooting and swinging
 * back, then STATE_DONE once the reel snaps onto a card. Card objects are recycled through
 * spritePool, and five slots are drawn each frame.
 */
using UnityEngine;
using System.Collections;

public class Wheel : MonoBehaviour {

	public const int STATE_NONE = 0;
	public const int STATE_PRE = 1;
	public const int STATE_RUNNING = 2;
	public const int STATE_REVERSE = 3;
	public const int STATE_DONE = 4;

	public const int CARD_LENGTH = 180;
	private const int CARD_COUNT = 10;
	private const int WHEEL_LENGTH = 1800;

	private int state = -1;
	public float roll_length = 0;

	private float current_pos = 0;

	private float speed;
	private float pre_speed;

	private float offset_x;	//	the position, relative to the center

	private float relative_x;
	private float speed_accel;
	public GameObject headPrefab;

	private int slot_result;

	private int[] card_heads = new int[CARD_COUNT];
	private UISprite[] sprite_arr = new UISprite[CARD_COUNT];

	private bool is_re_reverse;

	public void Awake()
	{
		state = STATE_NONE;
		current_pos = 0;
		Clear();

		relative_x = CARD_LENGTH;

		for (int i = 0; i < CARD_COUNT; i++)
		{
			card_heads[i] = Mathf.FloorToInt(Random.value * Var.MAX_ICON_COUNT);
			if (i > 0 && card_heads[i] == card_heads[i - 1])
			{
				card_heads[i] = (card_heads[i] + 2) % Var.MAX_ICON_COUNT;
			}
			AddChild(sprite_arr[i] = AllocSprite(card_heads[i]));
		}
		LogUtils.w("wheel awake:");
	}

	private void Clear()
	{
		for (int i = 0; i < sprite_arr.Length; i++)
		{
			if (sprite_arr[i] != null)
			{
				RemoveChild(sprite_arr[i]);
				sprite_arr[i] = null;
			}
		}
	}
	System.Collections.ArrayList spritePool = new System.Collections.ArrayList();

	private void AddChild(UISprite sprite)
	{
		if (sprite == null)
		{
			return;
		}
		GameObject go = sprite.gameObject;

		go.transform.parent = transform;
		go.transform.localPosition = new Vector3(-1000, -1000, 0);
		go.transform.rotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		go.SetActiveRecursively(true);
	}

	private void RemoveChild(UISprite sprite)
	{
		if (sprite == null)
		{
			return;
		}
		sprite.gameObject.SetActiveRecursively(false);
		spritePool.Add(sprite.gameObject);
	}


	public void setCurrentShowIcon(int iconIndex)
	{
		current_pos = 0;
		RemoveChild(sprite_arr[1]);
		AddChild( sprite_arr[1] = AllocSprite(iconIndex));
	}



	public int GetState()
	{
		return state;
	}

	/// <summary>
	/// Reuses the first pooled object or instantiates headPrefab, sets its child "head" sprite to
	/// head plus index, and returns the root's UISprite.
	/// </summary>
	private UISprite AllocSprite(int index)
	{
		GameObject headObject = null;
		if (spritePool.Count <= 0)
		{
			headObject = GameObject.Instantiate(headPrefab) as GameObject;
		}
		else
		{
			headObject = spritePool[0] as GameObject;
			spritePool.RemoveAt(0);
		}
		UISprite sprite = headObject.transform.Find("head").GetComponent<UISprite>();
		sprite.spriteName = "head" + index;
		sprite.MakePixelPerfect();
		return headObject.GetComponent<UISprite>();
	}

	public void StartRolling(float length, int result, int state_init)
	{
		this.slot_result = result;
		this.state = state_init;
		this.roll_length = length;

		speed_accel = 500f;
		speed = -speed_accel * 3 / 2;
		// pre_speed starts between -937.5 and -562.5 while speed is -750. STATE_PRE raises it by
		// 750 per second, so the reel moves to higher positions, turns, and hands over to
		// STATE_RUNNING on reaching 750.
		pre_speed = (Random.value * 2 + 3) * speed / 4;
	}

	public void SetResult(int result)
	{
		slot_result = result;
		// Leaves three cards plus the current offset within a card to roll, so a running reel
		// enters STATE_REVERSE after moving about that offset.
		roll_length = current_pos % CARD_LENGTH + 3.0f * CARD_LENGTH;
	}


	void Update()
	{
		float delta = Time.deltaTime;

		if (state == STATE_PRE)
		{
			if (pre_speed < -speed)
			{
				float diff = delta * pre_speed;
				ChangePos(-diff);
				roll_length -= diff;
				pre_speed -= delta * speed;
			}
			else
			{
				state = STATE_RUNNING;
			}
		}
		else if (state == STATE_RUNNING)
		{
			float diff = delta * speed;
			ChangePos(diff);
			roll_length += diff;

			// Here the result is written into the card expected at the centre when the reel stops.
			// Example: current_pos 900 and roll_length 540 give (900 - 540 + 1800 + 2) / 180 = 12,
			// then (12 + 1) mod 10 = 3.
			if (roll_length <= 3.0f * CARD_LENGTH)
			{
				state = STATE_REVERSE;
				is_re_reverse = false;
				int index = (int)(current_pos - roll_length + WHEEL_LENGTH + 2) / CARD_LENGTH;
				index = ((index + 1) % CARD_COUNT + CARD_COUNT) % CARD_COUNT;
				card_heads[index] = slot_result;
				RemoveChild(sprite_arr[index]);
				AddChild(sprite_arr[index] = AllocSprite(slot_result));
			}

		}
		else if (state == STATE_REVERSE)
		{
			// speed climbs by 500 per second from -750, so stopping takes 562.5 units, more than
			// the roughly 540 left. roll_length dips below zero, is_re_reverse is set, and the
			// reel swings back.
			speed += delta * speed_accel;

			float diff = delta * speed;
			ChangePos(diff);
			roll_length += diff;

			if (!is_re_reverse && diff > 0)
			{
				is_re_reverse = true;
			}

			if (roll_length < 0)
			{
				is_re_reverse = true;
			}


			// On the first frame with roll_length back above zero the last step is undone and
			// current_pos is rounded down to a multiple of 180, leaving a card centred.
			if (is_re_reverse && roll_length > 0)
			{
				ChangePos(-diff);
				roll_length -= diff;
				current_pos = (int)((current_pos - roll_length + 2) / CARD_LENGTH) * CARD_LENGTH;

				state = STATE_DONE;
			}
		}

		ChangePos(0);
		int showIndex = (int)current_pos / CARD_LENGTH;
		offset_x = current_pos - showIndex * CARD_LENGTH;

		// Draw slots 0..4 from showIndex; the other five are hidden. move = 180 + offset_x - i *
		// 180, so slot 1 sits at offset_x in the centre. A card at move 0 gets scale 1 and alpha
		// 1; at |move| 180 it gets scale 0.8 and alpha 0.4.
		for (int i = 0; i < CARD_COUNT; i++)
		{
			int j = ((i + showIndex) % CARD_COUNT + CARD_COUNT) % CARD_COUNT;
			if (sprite_arr[j] == null)
			{
				continue;
			}

			if (i >= CARD_COUNT / 2)
			{
				sprite_arr[j].gameObject.SetActiveRecursively(false);
				continue;
			}else {
				float move = relative_x + offset_x - i * CARD_LENGTH;
				float scale = Mathf.Clamp((CARD_LENGTH - Mathf.Abs(move)) * 0.2f / CARD_LENGTH, 0, 0.2f) + 0.8f;

			sprite_arr[j].gameObject.SetActiveRecursively(true);
			sprite_arr[j].transform.localPosition = new Vector3(move, 0, 0);
			sprite_arr[j].alpha = Mathf.Clamp01(1 - Mathf.Abs(move) / 300);
			sprite_arr[j].transform.localScale = new Vector3(scale, scale, 1);
			}

			
		}
	}

	private void ChangePos(float diff)
	{
		current_pos += diff;
		// Wraps into 0..1800: a step to -10 becomes 1790.
		if (current_pos < 0)
		{
			current_pos += WHEEL_LENGTH;
		}
		if (current_pos > WHEEL_LENGTH)
		{
			current_pos -= WHEEL_LENGTH;
		}
	}
}
