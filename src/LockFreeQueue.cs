using UnityEngine;
using System.Threading;

//队列
public class LockFreeQueue<T>
{
	
	/// <summary>
	/// Head and tail only ever increase; slots are index % capacity, and Count is their difference.
	/// They are volatile, so a slot is written before tail passes it and read before head passes it.
	/// </summary>
	public volatile int head, tail;
	public T[] items;
	int capacity;

	public int Count
	{
		get { return tail - head; }
	}

	public LockFreeQueue()
		: this(64)
	{
	}

	public LockFreeQueue(int count)
	{
		items = new T[count];
		tail = head = 0;
		capacity = count;
	}

	//判断队列是否为空
	public bool IsEmpty()
	{
		return head == tail;
	}

	//清空队列
	public void Clear()
	{
		head = tail = 0;
	}

	//判断队列是否满员
	private bool IsFull()
	{
		// Full means capacity items are queued. A capacity of 0 is always full, so Enqueue would
		// spin forever.
		return tail - head >= capacity;
	}

	//进列
	public void Enqueue(T item)
	{
		// Waits, polling every 1 ms, until a Dequeue frees a slot. This blocks the caller,
		// including the main thread.
		while (IsFull())
		{
			Thread.Sleep(1);
		}

		int idx = tail % capacity;
		items[idx] = item;
		++tail;
	}

	//出列
	public T Dequeue()
	{
		// An empty queue returns default(T) rather than throwing, so a stored default value cannot
		// be told apart from empty.
		if (IsEmpty())
		{
			return default(T);
		}

		int idx = head % capacity;
		T t = items[idx];
		++head;

		return t;
	}
}
