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
		startpos = new float[4];
		// Only the y of element 0 of each array is recorded, and only startpos[0] is used later as
		// the wrap reference.
		startpos[0] = frames[0].transform.localPosition.y;
		startpos[1] = pics[0].transform.localPosition.y;
		startpos[2] = text[0].transform.localPosition.y;
		startpos[3] = addFriend[0].transform.localPosition.y;
		// The shared counter is reset here, and it moves in step with the local nobide on every
		// wrap.
		FacebookUIManager.nobide = 0;
		once = 0;
	}

	public virtual void Update()
	{
		if (!FacebookUIManager.finished)
		{
			return;
		}
		// once is a boxed object compared through the Boo runtime. The prompt texts are filled in
		// one time after the friend list has finished loading with no installed friends.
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
			// Touch y is negated, so dragging upward gives a negative orbitSpeed.y and selects
			// flick 2, which moves the rows up.
			Vector3 vector = new Vector3(touch.deltaPosition.x, 0f - touch.deltaPosition.y, 0f);
			if (touch.phase == iPhoneTouchPhase.Moved)
			{
				orbitSpeed = 2f * vector * Time.deltaTime;
				timeToMove = Time.realtimeSinceStartup;
			}
		}
		// flick keeps its previous value while the magnitude is 0.2 or more but |y| is 0.1 or
		// less, so a mostly sideways drag keeps scrolling in the last direction.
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
			int num;
			// All four arrays must hold at least five elements, and every row moves by the same
			// amount, so frame, picture, name and prompt stay aligned.
			for (num = 0; num < 5; num++)
			{
				float num2 = frames[num].transform.localPosition.y - 10f * orbitSpeed.magnitude * Time.deltaTime;
				Vector3 localPosition = frames[num].transform.localPosition;
				localPosition.y = num2;
				frames[num].transform.localPosition = localPosition;
				float num3 = pics[num].transform.localPosition.y - 10f * orbitSpeed.magnitude * Time.deltaTime;
				Vector3 localPosition2 = pics[num].transform.localPosition;
				localPosition2.y = num3;
				pics[num].transform.localPosition = localPosition2;
				float num4 = text[num].transform.localPosition.y - 10f * orbitSpeed.magnitude * Time.deltaTime;
				Vector3 localPosition3 = text[num].transform.localPosition;
				localPosition3.y = num4;
				text[num].transform.localPosition = localPosition3;
				float num5 = addFriend[num].transform.localPosition.y - 10f * orbitSpeed.magnitude * Time.deltaTime;
				Vector3 localPosition4 = addFriend[num].transform.localPosition;
				localPosition4.y = num5;
				addFriend[num].transform.localPosition = localPosition4;
			}
			// Friction starts only 0.5 s after the last touch movement, measured in real time, so
			// a finger held still keeps the speed. After that each frame divides it by 1.05, and
			// once the magnitude falls under 0.2 the flick stops.
			if (!(Time.realtimeSinceStartup <= timeToMove + 0.5f))
			{
				orbitSpeed /= 1.05f;
			}
		}
		else if (flick == 2)
		{
			int num;
			for (num = 0; num < 5; num++)
			{
				float num6 = frames[num].transform.localPosition.y + 10f * orbitSpeed.magnitude * Time.deltaTime;
				Vector3 localPosition5 = frames[num].transform.localPosition;
				localPosition5.y = num6;
				frames[num].transform.localPosition = localPosition5;
				float num7 = pics[num].transform.localPosition.y + 10f * orbitSpeed.magnitude * Time.deltaTime;
				Vector3 localPosition6 = pics[num].transform.localPosition;
				localPosition6.y = num7;
				pics[num].transform.localPosition = localPosition6;
				float num8 = text[num].transform.localPosition.y + 10f * orbitSpeed.magnitude * Time.deltaTime;
				Vector3 localPosition7 = text[num].transform.localPosition;
				localPosition7.y = num8;
				text[num].transform.localPosition = localPosition7;
				float num9 = addFriend[num].transform.localPosition.y + 10f * orbitSpeed.magnitude * Time.deltaTime;
				Vector3 localPosition8 = addFriend[num].transform.localPosition;
				localPosition8.y = num9;
				addFriend[num].transform.localPosition = localPosition8;
			}
			if (!(Time.realtimeSinceStartup <= timeToMove + 0.5f))
			{
				orbitSpeed /= 1.05f;
			}
		}
		// Wrap step: once the first frame drifts more than 2.5 above its start y, every row shifts
		// back down by 4.25 so the list never leaves its band. The 2.5 threshold lies inside 4.25,
		// so after a wrap the frame sits within range again and at most one wrap fires per frame.
		if (!(frames[0].transform.localPosition.y <= startpos[0] + 2.5f))
		{
			for (int i = 0; i < 5; i++)
			{
				float num10 = frames[i].transform.localPosition.y - 4.25f;
				Vector3 localPosition9 = frames[i].transform.localPosition;
				localPosition9.y = num10;
				frames[i].transform.localPosition = localPosition9;
				float num11 = pics[i].transform.localPosition.y - 4.25f;
				Vector3 localPosition10 = pics[i].transform.localPosition;
				localPosition10.y = num11;
				pics[i].transform.localPosition = localPosition10;
				float num12 = text[i].transform.localPosition.y - 4.25f;
				Vector3 localPosition11 = text[i].transform.localPosition;
				localPosition11.y = num12;
				text[i].transform.localPosition = localPosition11;
				float num13 = addFriend[i].transform.localPosition.y - 4.25f;
				Vector3 localPosition12 = addFriend[i].transform.localPosition;
				localPosition12.y = num13;
				addFriend[i].transform.localPosition = localPosition12;
			}
			FacebookUIManager.nobide++;
			nobide++;
			if (FacebookUIManager.installedFriendsCount <= 0)
			{
				// Rotate the prompts by the wrap count modulo 5, so row k shows
				// addFriendText[(nobide+k+1)%5]. With nobide = 3, row 0 shows entry 4 and row 4
				// shows entry 3.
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
		else if (!(frames[0].transform.localPosition.y >= startpos[0] - 2.5f))
		{
			for (int j = 0; j < 5; j++)
			{
				float num14 = frames[j].transform.localPosition.y + 4.25f;
				Vector3 localPosition13 = frames[j].transform.localPosition;
				localPosition13.y = num14;
				frames[j].transform.localPosition = localPosition13;
				float num15 = pics[j].transform.localPosition.y + 4.25f;
				Vector3 localPosition14 = pics[j].transform.localPosition;
				localPosition14.y = num15;
				pics[j].transform.localPosition = localPosition14;
				float num16 = text[j].transform.localPosition.y + 4.25f;
				Vector3 localPosition15 = text[j].transform.localPosition;
				localPosition15.y = num16;
				text[j].transform.localPosition = localPosition15;
				float num17 = addFriend[j].transform.localPosition.y + 4.25f;
				Vector3 localPosition16 = addFriend[j].transform.localPosition;
				localPosition16.y = num17;
				addFriend[j].transform.localPosition = localPosition16;
			}
			FacebookUIManager.nobide--;
			nobide--;
			if (FacebookUIManager.installedFriendsCount <= 0)
			{
				// nobide can go negative on downward wraps, and C# % keeps the sign, so the index
				// would be negative. Adding 5 while it is 0 or below keeps (nobide+k)%5 within
				// 0..4 for a single step; nobide = -1 becomes 4.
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
