/*
 * Acts as a drop target. Each receiver subscribes to DragItem's static broadcast in Start and
 * unsubscribes in OnDestroy. When a released item's screen position falls inside this rect, the
 * item goes to this object's CSLuaComponent, and exceptions from that call are logged.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(RectTransform))]
public class DragReceiver : MonoBehaviour
{
	private void Start()
	{
		DragItem.addReceiver(receiveDragItem);
	}

	public void receiveDragItem(DragItem dragItem)
	{
		if (dragItem.hasReceiver)
		{
			return;
		}
		RectTransform rectTransform = GetComponent<RectTransform>();
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, dragItem.endPos, GameMain.uiCamera, out var localPoint) && rectTransform.rect.Contains(localPoint))
		{
			CSLuaComponent luaComponent = GetComponent<CSLuaComponent>();
			if (!luaComponent)
			{
				return;
			}
			Transform parent = transform.parent;
			for (; parent != null; parent = parent.parent)
			{
				CSUIBase uiBase = parent.GetComponent<CSUIBase>();
				if (uiBase)
				{
					dragItem.toUIName = uiBase.name;
					break;
				}
			}
			// The item is claimed only when an active CSUIBase ancestor exists. A target inside an
			// inactive panel still gets the item, but later targets may handle it too.
			if (parent != null && parent.gameObject.activeInHierarchy)
			{
				dragItem.hasReceiver = true;
			}
			try
			{
				luaComponent.DragReveive(dragItem);
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}
	}

	private void OnDestroy()
	{
		DragItem.removeReceiver(receiveDragItem);
	}
}
