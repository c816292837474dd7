/*
 * Scrolls a column of five friend rows (frame, picture, name text, add-friend prompt) vertically
 * with single-finger drags, but only once FacebookUIManager.finished is set. Each Update turns the
 * latest drag delta into a velocity and picks a direction from its y part. It then moves all four
 * object sets together and decays the velocity half a second after the last drag. When the first
 * frame drifts more than 2.5 units from its start height, every row snaps back by 4.25 and both
 * row counters shift, rotating the prompt texts when no friends are installed. Start must run
 * first, since it records that start height.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class fbFriendsFlicker : MonoBehaviour
{
	public GameObject[] frames;

	public GameObject[] pics;

	public TextMesh[] text;

	public TextMesh[] addFriend;

	public int flick;

	public Vector3 orbitSpeed;

	public float timeToMove;

	public float[] startpos;

	public object once;

	public int nobide;

	public string[] addFriendText;

	public virtual void Start()
	{
		flick = 0;
		// Only startpos[0], the first frame's height, is read later, as the anchor for the wrap
		// check.
		startpos = new float[4];
		startpos[0] = frames[0].transform.localPosition.y;
		startpos[1] = pics[0].transform.localPosition.y;
		startpos[2] = text[0].transform.localPosition.y;
		startpos[3] = addFriend[0].transform.localPosition.y;
		// Resets the shared row offset that the wrap logic below raises and lowers.
		FacebookUIManager.nobide = 0;
		once = 0;
	}

	public virtual void Update()
	{
		if (!FacebookUIManager.finished)
		{
			return;
		}
		// once holds a boxed number compared through the Boo runtime, so the default prompt texts
		// are written only on the first finished frame with no installed friends.
		if (FacebookUIManager.installedFriendsCount <= 0 && RuntimeServices.EqualityOperator(once, 0))
		{
			addFriend[0].text = addFriendText[0];
			addFriend[1].text = addFriendText[1];
			addFriend[2].text = addFriendText[2];
			addFriend[3].text = addFriendText[3];
			addFriend[4].text = addFriendText[4];
			once = 1;
		}
		if (iPhoneInput.touchCount == 1)
		{
			iPhoneTouch touch = iPhoneInput.GetTouch(0);
			// The y delta is negated, so an upward finger drag gives a negative orbitSpeed.y and,
			// below, moves the rows upward.
			Vector3 drag = new Vector3(touch.deltaPosition.x, -touch.deltaPosition.y, 0f);
			if (touch.phase == iPhoneTouchPhase.Moved)
			{
				// Example: a delta of (0, 30) with deltaTime 0.02 gives drag (0, -30, 0) and
				// orbitSpeed (0, -1.2, 0).
				orbitSpeed = 2f * drag * Time.deltaTime;
				timeToMove = Time.realtimeSinceStartup;
			}
		}
		// Below magnitude 0.2 the scrolling stops. Otherwise a y above 0.1 picks 1 (rows move
		// down) and a y below -0.1 picks 2 (rows move up). In between, flick keeps its previous
		// value.
		if (!(orbitSpeed.magnitude >= 0.2f))
		{
			flick = 0;
		}
		else if (!(orbitSpeed.y <= 0.1f))
		{
			flick = 1;
		}
		else if (!(orbitSpeed.y >= -0.1f))
		{
			flick = 2;
		}
		if (flick == 1)
		{
			for (int i = 0; i < 5; i++)
			{
				Vector3 framePosition = frames[i].transform.localPosition;
				// The step is 10 × speed × deltaTime. With magnitude 1.2 and 0.02 s, that is 0.24
				// units per frame.
				framePosition.y -= 10f * orbitSpeed.magnitude * Time.deltaTime;
				frames[i].transform.localPosition = framePosition;
				Vector3 picPosition = pics[i].transform.localPosition;
				picPosition.y -= 10f * orbitSpeed.magnitude * Time.deltaTime;
				pics[i].transform.localPosition = picPosition;
				Vector3 textPosition = text[i].transform.localPosition;
				textPosition.y -= 10f * orbitSpeed.magnitude * Time.deltaTime;
				text[i].transform.localPosition = textPosition;
				Vector3 promptPosition = addFriend[i].transform.localPosition;
				promptPosition.y -= 10f * orbitSpeed.magnitude * Time.deltaTime;
				addFriend[i].transform.localPosition = promptPosition;
			}
			// The velocity holds for 0.5 s after the last drag, then shrinks by 1/1.05 each frame
			// until its magnitude falls under 0.2 and flick resets to 0.
			if (!(Time.realtimeSinceStartup <= timeToMove + 0.5f))
			{
				orbitSpeed /= 1.05f;
			}
		}
		else if (flick == 2)
		{
			for (int i = 0; i < 5; i++)
			{
				Vector3 framePosition = frames[i].transform.localPosition;
				framePosition.y += 10f * orbitSpeed.magnitude * Time.deltaTime;
				frames[i].transform.localPosition = framePosition;
				Vector3 picPosition = pics[i].transform.localPosition;
				picPosition.y += 10f * orbitSpeed.magnitude * Time.deltaTime;
				pics[i].transform.localPosition = picPosition;
				Vector3 textPosition = text[i].transform.localPosition;
				textPosition.y += 10f * orbitSpeed.magnitude * Time.deltaTime;
				text[i].transform.localPosition = textPosition;
				Vector3 promptPosition = addFriend[i].transform.localPosition;
				promptPosition.y += 10f * orbitSpeed.magnitude * Time.deltaTime;
				addFriend[i].transform.localPosition = promptPosition;
			}
			if (!(Time.realtimeSinceStartup <= timeToMove + 0.5f))
			{
				orbitSpeed /= 1.05f;
			}
		}
		// Once the first frame rises more than 2.5 above its start, all rows drop 4.25 and both
		// offsets grow by one, so the column appears endless.
		if (!(frames[0].transform.localPosition.y <= startpos[0] + 2.5f))
		{
			for (int i = 0; i < 5; i++)
			{
				Vector3 framePosition = frames[i].transform.localPosition;
				framePosition.y -= 4.25f;
				frames[i].transform.localPosition = framePosition;
				Vector3 picPosition = pics[i].transform.localPosition;
				picPosition.y -= 4.25f;
				pics[i].transform.localPosition = picPosition;
				Vector3 textPosition = text[i].transform.localPosition;
				textPosition.y -= 4.25f;
				text[i].transform.localPosition = textPosition;
				Vector3 promptPosition = addFriend[i].transform.localPosition;
				promptPosition.y -= 4.25f;
				addFriend[i].transform.localPosition = promptPosition;
			}
			FacebookUIManager.nobide++;
			nobide++;
			if (FacebookUIManager.installedFriendsCount <= 0)
			{
				// Rotates the five prompt texts by nobide. For example, nobide 2 gives slots 0 to
				// 4 the texts 3, 4, 0, 1 and 2.
				addFriend[0].text = addFriendText[(nobide + 1) % 5];
				addFriend[1].text = addFriendText[(nobide + 2) % 5];
				addFriend[2].text = addFriendText[(nobide + 3) % 5];
				addFriend[3].text = addFriendText[(nobide + 4) % 5];
				addFriend[4].text = addFriendText[(nobide + 0) % 5];
			}
			else
			{
				// With installed friends, every prompt is cleared.
				addFriend[0].text = (addFriend[1].text = (addFriend[2].text = (addFriend[3].text = (addFriend[4].text = string.Empty))));
			}
		}
		else if (!(frames[0].transform.localPosition.y >= startpos[0] - 2.5f))
		{
			for (int j = 0; j < 5; j++)
			{
				Vector3 framePosition = frames[j].transform.localPosition;
				framePosition.y += 4.25f;
				frames[j].transform.localPosition = framePosition;
				Vector3 picPosition = pics[j].transform.localPosition;
				picPosition.y += 4.25f;
				pics[j].transform.localPosition = picPosition;
				Vector3 textPosition = text[j].transform.localPosition;
				textPosition.y += 4.25f;
				text[j].transform.localPosition = textPosition;
				Vector3 promptPosition = addFriend[j].transform.localPosition;
				promptPosition.y += 4.25f;
				addFriend[j].transform.localPosition = promptPosition;
			}
			FacebookUIManager.nobide--;
			nobide--;
			if (FacebookUIManager.installedFriendsCount <= 0)
			{
				// Keeps nobide positive before the modulo, since C# % keeps the sign of a negative
				// left operand.
				if (nobide <= 0)
				{
					nobide += 5;
				}
				addFriend[0].text = addFriendText[(nobide + 1) % 5];
				addFriend[1].text = addFriendText[(nobide + 2) % 5];
				addFriend[2].text = addFriendText[(nobide + 3) % 5];
				addFriend[3].text = addFriendText[(nobide + 4) % 5];
				addFriend[4].text = addFriendText[(nobide + 0) % 5];
			}
			else
			{
				addFriend[0].text = (addFriend[1].text = (addFriend[2].text = (addFriend[3].text = (addFriend[4].text = string.Empty))));
			}
		}
	}

	public virtual void OnGUI()
	{
	}
}
