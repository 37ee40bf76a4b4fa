/*
 * Makes a UI element follow the pointer while it is dragged. On release it passes itself to every
 * drop handler in a static delegate that all DragItem instances share. The start and end of a drag
 * are also sent to Lua as events -102 and -103, and the end event carries the release screen
 * position. A second touch cancels the move. At begin, the drag is ignored. Mid-drag, the drag
 * ends and the item snaps back to startPos.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

[RequireComponent(typeof(RectTransform))]
public class DragItem : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	[SerializeField]
	public string flag;

	public string fromUIName;

	public string toUIName;

	public Vector2 startPos;

	public Vector2 endPos;

	public Vector2 offset;

	public RectTransform thisRt;

	private RectTransform parentRectTrans;

	public Transform parentTrans;

	private bool dragging;

	/// <summary>
	/// A static multicast delegate. DragReceiver instances subscribe here through addReceiver, and
	/// endDrag invokes all of them with the dropped item.
	/// </summary>
	private static UnityAction<DragItem> dragReceivers;

	[HideInInspector]
	public bool hasReceiver;

	private void Start()
	{
		parentTrans = transform.parent;
		thisRt = GetComponent<RectTransform>();
	}

	public static void addReceiver(UnityAction<DragItem> dragReceiver)
	{
		dragReceivers += dragReceiver;
	}

	public static void removeReceiver(UnityAction<DragItem> dragReceiver)
	{
		dragReceivers -= dragReceiver;
	}

	/// <summary>
	/// Takes the nearest ancestor that has a RectTransform. Pointer positions are converted into
	/// that ancestor's local space.
	/// </summary>
	public void findParentRectTrans()
	{
		for (Transform parent = transform.parent; parent != null; parent = parent.parent)
		{
			parentRectTrans = parent.GetComponent<RectTransform>();
			if (parentRectTrans != null)
			{
				break;
			}
		}
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// When more than one touch is down, dragging stays false, so OnDrag and endDrag also
		// ignore this whole gesture.
		if (Input.touchCount > 1)
		{
			return;
		}
		dragging = true;
		// The name of the nearest CSUIBase ancestor is recorded as fromUIName. If there is no such
		// ancestor, the value from the previous drag is kept.
		for (Transform parent = transform.parent; parent != null; parent = parent.parent)
		{
			CSUIBase uiBase = parent.GetComponent<CSUIBase>();
			if (uiBase)
			{
				fromUIName = uiBase.name;
				break;
			}
		}
		startPos = thisRt.anchoredPosition;
		LuaScriptMgr.SendEventToLua(-102, this);
		if (parentRectTrans == null)
		{
			findParentRectTrans();
		}
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTrans, eventData.position, GameMain.uiCamera, out var localPoint))
		{
			// offset moves the item away from the pointer. For example, a pointer at local
			// (100,50) with offset (0,-20) sets anchoredPosition to (100,30).
			thisRt.anchoredPosition = localPoint + offset;
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (!dragging)
		{
			return;
		}
		if (Input.touchCount > 1)
		{
			endDrag(eventData);
			return;
		}
		if (parentRectTrans == null)
		{
			findParentRectTrans();
		}
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTrans, eventData.position, GameMain.uiCamera, out var localPoint))
		{
			thisRt.anchoredPosition = localPoint + offset;
		}
	}

	public void throwItem()
	{
		// Turns the endPos screen point into a world point on the plane of the item's own rect and
		// moves the item there.
		if (RectTransformUtility.ScreenPointToWorldPointInRectangle(thisRt, endPos, GameMain.uiCamera, out var worldPoint))
		{
			transform.position = worldPoint;
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		endDrag(eventData);
	}

	private void endDrag(PointerEventData eventData)
	{
		if (dragging)
		{
			dragging = false;
			if (Input.touchCount <= 1)
			{
				// endPos is the mouse position in screen space. Receivers test this point against
				// their own rects.
				endPos = Input.mousePosition;
				if (dragReceivers != null)
				{
					// hasReceiver is cleared before the broadcast. The first receiver that claims
					// the item makes later receivers return at once.
					hasReceiver = false;
					dragReceivers(this);
				}
				LuaScriptMgr.SendEventToLua(-103, this, endPos);
			}
			else
			{
				thisRt.anchoredPosition = startPos;
			}
		}
	}
}
