/*
 * Lazily creates one shared T with double-checked locking; the setter replaces it, and assigning
 * null makes the next read build a new one.
 */
using System;

/// <summary>
/// 用构造函数来实例化单件
/// </summary>
public class Singleton<T> : IDisposable where T : new()
{
	private static readonly object sync = new object();
	private static T mInstance;

	protected Singleton()
	{
	}
	
	public static T Instance
	{
		get
		{
			if (mInstance == null)
			{
				lock (sync)
				{
					if (mInstance == null)
					{
						mInstance = new T();
					}
				}
			}
			
			return mInstance;
		}
		set
		{
			mInstance = value;
		}
	}

	public virtual void Dispose()
    {
	}
}
