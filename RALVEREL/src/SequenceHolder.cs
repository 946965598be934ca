/*
 * Keeps one DOTween Sequence alive per holder and replaces it on demand, with SequenceGroup
 * managing a fixed array of holders. Each reset-style call kills the current sequence and creates
 * an empty one, so callers must re-read the sequence afterwards; a reference taken earlier points
 * to the killed tween. The many accessor methods and Value all return the same current field.
 */
using DG.Tweening;

public class SequenceHolder
{
    public class SequenceGroup
    {
        private SequenceHolder[] _proxies;

		public void RestartAll()
		{
			SequenceHolder[] proxies = _proxies;
			foreach (SequenceHolder item in proxies)
			{
				item.RestartSequence();
			}
		}

		public void ResetAllExceptFirst()
		{
			SequenceHolder[] proxies = _proxies;
			// Starts at 1 so the holder at index 0 keeps its sequence; RebuildAllExceptFirst skips
			// it the same way, while RestartAll covers every holder.
			int num = 1;
			while (true)
			{
				if (num >= proxies.Length)
				{
					return;
				}
				proxies[num].ResetSequence();
				num++;
			}
		}

		public bool TryGetProxy(int index, out SequenceHolder holder)
        {
			// Out-of-range indices return false with a null holder, whereas the indexer throws.
			if (index < 0 || _proxies.Length <= index)
			{
				holder = null;
				return false;
			}
			holder = _proxies[index];
			return true;
        }

		public SequenceGroup(int count)
        {
			_proxies = new SequenceHolder[count];
			for (int i = 0; i < count; i++)
			{
				_proxies[i] = new SequenceHolder();
			}
        }

		public SequenceHolder this[int index]
		{
			get
			{
				return _proxies[index];
			}
		}

        public void RebuildAllExceptFirst()
		{
			SequenceHolder[] proxies = _proxies;
			for (int i = 1; i < proxies.Length; i++)
			{
				proxies[i].RebuildSequence();
			}
		}
    }

	private Sequence _internal;

	public SequenceHolder()
	{
		_internal = DOTween.Sequence();
	}

	public void RestartSequence()
	{
		// Kill's complete flag defaults to false in DOTween, so this replaces the sequence the
		// same way RebuildSequence and ResetSequence do.
		TweenExtensions.Kill(_internal);
		_internal = DOTween.Sequence();
	}

	public void RebuildSequence()
	{
		TweenExtensions.Kill(_internal, complete: false);
		_internal = DOTween.Sequence();
	}

	public void ResetSequence()
	{
		TweenExtensions.Kill(_internal);
		_internal = DOTween.Sequence();
	}

	public Sequence GetSequence()
	{
		return _internal;
	}

	public Sequence PeekSequence()
	{
		return _internal;
	}

	public static Sequence GetSequenceOf(SequenceHolder holder)
	{
		return holder._internal;
	}

	public static Sequence ReadSequence(SequenceHolder holder)
	{
		return holder._internal;
	}

	public Sequence FetchSequence()
	{
		return _internal;
	}

	public static Sequence SequenceOf(SequenceHolder holder)
	{
		return holder._internal;
	}

	public static Sequence TakeSequence(SequenceHolder holder)
	{
		return holder._internal;
	}

	public static Sequence ExtractSequence(SequenceHolder holder)
	{
		return holder._internal;
	}

    public Sequence CurrentSequence()
	{
		return _internal;
	}

	public static Sequence SequenceFrom(SequenceHolder holder)
	{
		return holder._internal;
	}

	public Sequence Value => _internal;

	public static Sequence SequenceOfProxy(SequenceHolder holder)
	{
		return holder._internal;
	}
}
