// Stand-in for NGUI's UICamera: the static event state the code reads (hovered object, last positions,
// current touch) and the global click hook. There is no device input; Notify delivers a message the way
// the camera would, and sets that state first.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { None, Always, BasedOnDelta }
	public enum EventType { World_3D, UI_3D, World_2D, UI_2D }
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 lastPos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
		public float pressTime;
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	public static List<UICamera> list = new List<UICamera>();
	public static VoidDelegate onClick;
	public static VoidDelegate onDoubleClick;
	public static BoolDelegate onPress;
	public static BoolDelegate onHover;
	public static VectorDelegate onDrag;
	public static GameObject fallThrough;
	public static GameObject genericEventHandler;
	public static GameObject hoveredObject;
	public static GameObject selectedObject;
	public static Vector3 lastWorldPosition = Vector3.zero;
	public static Vector2 lastEventPosition = Vector2.zero;
	public static Vector2 lastTouchPosition = Vector2.zero;
	public static int currentTouchID = -100;
	/// <summary>
	/// Set to an object from the start in this stub, so it is never null here; in NGUI it is null
	/// outside event handling.
	/// </summary>
	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static UICamera current;
	public static Camera currentCamera;
	public static bool inputHasFocus;
	public static bool isDragging;
	/// <summary>
	/// Always 0 in this stub, which reads no input; in NGUI it counts the touches currently down.
	/// </summary>
	public static int touchCount { get { return 0; } }

	public EventType eventType = EventType.UI_3D;
	public int eventReceiverMask = -1;
	public bool useMouse = true;
	public bool useTouch = true;
	public bool useKeyboard = true;
	public bool useController = true;
	public float dragThreshold = 4f;

	public Camera cachedCamera { get { return GetComponent<Camera>(); } }
	public static Camera mainCamera { get { return list.Count > 0 ? list[0].cachedCamera : null; } }
	public static UICamera eventHandler { get { return list.Count > 0 ? list[0] : null; } }

	void Awake() { list.Add(this); }
	void OnDestroy() { list.Remove(this); }

	public static bool IsPressed(GameObject go) { return currentTouch != null && currentTouch.pressed == go; }

	/// <summary>Sends the message to the object as a touch on it would, with the global hooks.</summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		hoveredObject = go;
		currentTouch.current = go;
		lastWorldPosition = go.transform.position;
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		if (funcName == "OnClick" && onClick != null) onClick(go);
		if (genericEventHandler != null && genericEventHandler != go) genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
