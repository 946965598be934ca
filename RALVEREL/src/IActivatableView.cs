/*
 * Exposes a Unity view's GameObject, transforms and active state so callers can toggle it.
 */
using UnityEngine;

public interface IActivatableView
{
	GameObject gameObject { get; }

	RectTransform rectTransform { get; }

	Transform transform { get; }

	bool activeSelf { get; }

	void SetActive(bool active);

	bool Active { get; set; }
}
