using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

[RequireComponent(typeof(RectTransform))]
public class DragItem : MonoBehaviour, IBeginDragHandler, IEventSystemHandler, IDragHandler, IEndDragHandler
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

	private static UnityAction<DragItem> dragReceivers;

	[HideInInspector]
	public bool hasReceiver;

	private void Start()
	{
		parentTrans = base.transform.parent;
		thisRt = GetComponent<RectTransform>();
	}

	public static void addReceiver(UnityAction<DragItem> dragReceiver)
	{
		dragReceivers = (UnityAction<DragItem>)Delegate.Combine(dragReceivers, dragReceiver);
	}

	public static void removeReceiver(UnityAction<DragItem> dragReceiver)
	{
		dragReceivers = (UnityAction<DragItem>)Delegate.Remove(dragReceivers, dragReceiver);
	}

	public void findParentRectTrans()
	{
		for (Transform transform = base.transform.parent; transform != null; transform = transform.parent)
		{
			parentRectTrans = transform.GetComponent<RectTransform>();
			if (parentRectTrans != null)
			{
				break;
			}
		}
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		if (Input.touchCount > 1)
		{
			return;
		}
		dragging = true;
		for (Transform transform = base.transform.parent; transform != null; transform = transform.parent)
		{
			CSUIBase component = transform.GetComponent<CSUIBase>();
			if ((bool)component)
			{
				fromUIName = component.name;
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
		if (RectTransformUtility.ScreenPointToWorldPointInRectangle(thisRt, endPos, GameMain.uiCamera, out var worldPoint))
		{
			base.transform.position = worldPoint;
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
				endPos = Input.mousePosition;
				if (dragReceivers != null)
				{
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
