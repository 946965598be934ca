/*
 * Holds a location pose plus optional per-DeckType overrides and applies one of them to a
 * Transform. Every Apply method first looks up the deck type; on a hit it copies the override's
 * local position, scale and rotation onto the transform. On a miss it falls back to an inherited
 * pose method, and that fallback is the only difference between the methods. ApplyPoseOverride,
 * ApplyPoseOverrideOrFallback and ApplyLocationFallback all fall back to ApplyPoseWorld.
 * ApplyPoseOverrideOrReset, ApplyLocationOrReset and ApplyLocationOrDefault fall back to
 * ApplyPoseSmooth, while ApplyLocationOverride uses ApplyPoseLocal and ApplySelfPoseOverride uses
 * ApplyPose.
 */
using System;
using UnityEngine;

namespace RALVEREL;

[Serializable]
public class LocationCache : LocationData
{
	/// <summary>
	/// Adds no members; it exists only to reuse LocationData's pose fields as one override entry.
	/// </summary>
	[Serializable]
	public class Override : LocationData
	{
	}

	[SerializeField]
	public SerializableDictionary<DeckType, Override> _overrides = new SerializableDictionary<DeckType, Override>();

	public void ApplyLocationOverride(DeckType id, Transform transform)
	{
		if (_overrides.TryGetValue(id, out var value))
		{
			// Override values are always written to local properties, even in methods whose
			// fallback is ApplyPoseWorld.
			transform.localPosition = value._localPosition;
			transform.localScale = value._localScale;
			transform.localRotation = value._localRotation;
		}
		else
		{
			ApplyPoseLocal(transform);
		}
	}

	public void ApplyPoseOverride(DeckType id, Transform transform)
	{
		if (_overrides.TryGetValue(id, out var value))
		{
			transform.localPosition = value._localPosition;
			transform.localScale = value._localScale;
			transform.localRotation = value._localRotation;
		}
		else
		{
			ApplyPoseWorld(transform);
		}
	}

	public void ApplyPoseOverrideOrReset(DeckType id, Transform transform)
	{
		if (_overrides.TryGetValue(id, out var value))
		{
			transform.localPosition = value._localPosition;
			transform.localScale = value._localScale;
			transform.localRotation = value._localRotation;
		}
		else
		{
			ApplyPoseSmooth(transform);
		}
	}

	public void ApplyPoseOverrideOrFallback(DeckType id, Transform transform)
	{
		if (_overrides.TryGetValue(id, out var value))
		{
			transform.localPosition = value._localPosition;
			transform.localScale = value._localScale;
			transform.localRotation = value._localRotation;
		}
		else
		{
			// Reached only when no override exists for this id.
			ApplyPoseWorld(transform);
		}
	}

	public void ApplySelfPoseOverride(DeckType id, Transform transform)
	{
		if (_overrides.TryGetValue(id, out var value))
		{
			transform.localPosition = value._localPosition;
			transform.localScale = value._localScale;
			transform.localRotation = value._localRotation;
		}
		else
		{
			ApplyPose(transform);
		}
	}

	public void ApplyLocationFallback(DeckType id, Transform transform)
	{
		if (_overrides.TryGetValue(id, out var value))
		{
			transform.localPosition = value._localPosition;
			transform.localScale = value._localScale;
			transform.localRotation = value._localRotation;
		}
		else
		{
			ApplyPoseWorld(transform);
		}
	}

	public void ApplyLocationOrReset(DeckType id, Transform transform)
	{
		if (_overrides.TryGetValue(id, out var value))
		{
			transform.localPosition = value._localPosition;
			transform.localScale = value._localScale;
			transform.localRotation = value._localRotation;
		}
		else
		{
			// Same lookup and ApplyPoseSmooth fallback as ApplyPoseOverrideOrReset, so both give
			// identical results.
			ApplyPoseSmooth(transform);
		}
	}

	public void ApplyLocationOrDefault(DeckType id, Transform transform)
	{
		if (_overrides.TryGetValue(id, out var value))
		{
			transform.localPosition = value._localPosition;
			transform.localScale = value._localScale;
			transform.localRotation = value._localRotation;
		}
		else
		{
			ApplyPoseSmooth(transform);
		}
	}
}
