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
		RectTransform component = GetComponent<RectTransform>();
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(component, dragItem.endPos, GameMain.uiCamera, out var localPoint) && component.rect.Contains(localPoint))
		{
			CSLuaComponent component2 = GetComponent<CSLuaComponent>();
			if (!component2)
			{
				return;
			}
			Transform transform = base.transform.parent;
			for (; transform != null; transform = transform.parent)
			{
				CSUIBase component3 = transform.GetComponent<CSUIBase>();
				if ((bool)component3)
				{
					dragItem.toUIName = component3.name;
					break;
				}
			}
			if (transform != null && transform.gameObject.activeInHierarchy)
			{
				dragItem.hasReceiver = true;
			}
			try
			{
				component2.DragReveive(dragItem);
			}
			catch (Exception message)
			{
				Debug.LogError(message);
			}
		}
	}

	private void OnDestroy()
	{
		DragItem.removeReceiver(receiveDragItem);
	}
}
