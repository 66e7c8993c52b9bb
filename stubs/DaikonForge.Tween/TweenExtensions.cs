// Replacement for DaikonForge Tween's extension methods (global namespace, as the callers use
// them without a using): tweens of a component's position, scale or rotation and of any named
// field or property of an object.
using System;
using System.Reflection;
using DaikonForge.Tween;
using UnityEngine;

public static class TweenComponentExtensions
{
	public static Tween<Vector3> TweenPosition(this Component component, bool useLocalPosition = false) {
		Transform transform = component.transform;
		var tween = new Tween<Vector3>();
		if (useLocalPosition) {
			tween.getter = () => transform.localPosition;
			tween.setter = v => transform.localPosition = v;
		} else {
			tween.getter = () => transform.position;
			tween.setter = v => transform.position = v;
		}
		return tween;
	}

	public static Tween<Vector3> TweenMoveTo(this Component component, Vector3 endPosition, bool useLocalPosition = false) {
		return component.TweenPosition(useLocalPosition).SetEndValue(endPosition);
	}

	/// <summary>Moves from the given position to where the component is now.</summary>
	public static Tween<Vector3> TweenMoveFrom(this Component component, Vector3 startPosition, bool useLocalPosition = false) {
		Transform transform = component.transform;
		return component.TweenPosition(useLocalPosition)
			.SetStartValue(startPosition)
			.SetEndValue(useLocalPosition ? transform.localPosition : transform.position);
	}

	public static Tween<Vector3> TweenScale(this Component component) {
		Transform transform = component.transform;
		var tween = new Tween<Vector3>();
		tween.getter = () => transform.localScale;
		tween.setter = v => transform.localScale = v;
		return tween;
	}

	public static Tween<Vector3> TweenScaleTo(this Component component, Vector3 endScale) {
		return component.TweenScale().SetEndValue(endScale);
	}

	/// <summary>
	/// Turns to the given euler angles; with useShortestPath each angle turns the shorter way
	/// round.
	/// </summary>
	public static Tween<Vector3> TweenRotateTo(this Component component, Vector3 endRotation, bool useShortestPath = true, bool useLocalRotation = false) {
		Transform transform = component.transform;
		var tween = new Tween<Vector3>();
		Func<Vector3> angles = () => useLocalRotation ? transform.localEulerAngles : transform.eulerAngles;
		tween.getter = angles;
		tween.setter = v => {
			if (useLocalRotation) {
				transform.localEulerAngles = v;
			} else {
				transform.eulerAngles = v;
			}
		};
		if (useShortestPath) {
			Vector3 start = angles();
			endRotation = new Vector3(
				start.x + Mathf.DeltaAngle(start.x, endRotation.x),
				start.y + Mathf.DeltaAngle(start.y, endRotation.y),
				start.z + Mathf.DeltaAngle(start.z, endRotation.z));
			tween.SetStartValue(start);
		}
		return tween.SetEndValue(endRotation);
	}

	/// <summary>Tweens a public field or property of the target, found by name.</summary>
	public static Tween<T> TweenProperty<T>(this object target, string propertyName) {
		var tween = new Tween<T>();
		Type type = target.GetType();
		PropertyInfo property = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (property != null) {
			tween.getter = () => (T)property.GetValue(target, null);
			tween.setter = v => property.SetValue(target, v, null);
			return tween;
		}
		FieldInfo field = type.GetField(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (field == null) {
			throw new ArgumentException(string.Format("{0} has no field or property '{1}'", type.Name, propertyName));
		}
		tween.getter = () => (T)field.GetValue(target);
		tween.setter = v => field.SetValue(target, v);
		return tween;
	}
}
