using System.Collections.Generic;

/// <summary>
/// A queue shared between the network threads and the main thread. Dequeue on an empty queue
/// gives default(T) instead of throwing.
/// </summary>
public class ConCurrentQueue<T>
{
	private readonly Queue<T> queue = new Queue<T>();

	public void Enqueue(T item)
	{
		lock (queue)
		{
			queue.Enqueue(item);
		}
	}

	public T Dequeue()
	{
		lock (queue)
		{
			return queue.Count > 0 ? queue.Dequeue() : default(T);
		}
	}

	public int Count
	{
		get
		{
			lock (queue)
			{
				return queue.Count;
			}
		}
	}

	public void Clear()
	{
		lock (queue)
		{
			queue.Clear();
		}
	}
}
