/*
 * A list that owns its items: Dispose calls Dispose on each non-null item in list order, then sets
 * a flag so repeated calls do nothing; items are not removed.
 */
using System;
using System.Collections.Generic;

namespace Obvilix.Odyssey.Common;

public class DisposableList<T> : List<T>, IDisposable where T : IDisposable
{
	private bool disposedValue;

	public DisposableList()
	{
	}

	public DisposableList(IEnumerable<T> items) : base(items)
	{
	}

	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing)
            {
                foreach (T item in this)
                {
                    if (item is not null)
                    {
						item.Dispose();
                    }
                }
			}
			disposedValue = true;
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
