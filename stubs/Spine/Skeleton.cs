// Replacement for the Spine runtime's skeleton model (spine-csharp): bone, slot and event setup
// data, the posed skeleton with its bone world transforms and slot colours. The rest of the
// runtime the project holds itself in 001_com/src/Spine (Timeline, BlendMode, AttachmentType,
// the atlas texture loader).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
	public class ExposedList<T> : List<T>
	{
		public ExposedList() {
		}

		public ExposedList(int capacity) : base(capacity) {
		}

		/// <summary>The elements as an array.</summary>
		public T[] Items {
			// Items here is a new array of exactly Count elements on every read, unlike the Spine
			// runtime's ExposedList, whose Items is the list's own backing array: writing into it
			// changes nothing in this list, and each read copies.
			get { return ToArray(); }
		}

		public new ExposedList<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter) {
			var list = new ExposedList<TOutput>(Count);
			foreach (T item in this) {
				list.Add(converter(item));
			}
			return list;
		}
	}

	/// <summary>One texture page of an atlas; the texture loader puts the texture in rendererObject.</summary>
	public class AtlasPage
	{
		public string name;
		public TextureWrap uWrap;
		public TextureWrap vWrap;
		public object rendererObject;
	}

	public class BoneData
	{
		public string Name { get; private set; }
		public BoneData Parent { get; private set; }
		public float Length { get; set; }
		public float X { get; set; }
		public float Y { get; set; }
		public float Rotation { get; set; }
		public float ScaleX { get; set; }
		public float ScaleY { get; set; }

		public BoneData(string name, BoneData parent) {
			if (name == null) throw new ArgumentNullException("name");
			Name = name;
			Parent = parent;
			ScaleX = 1;
			ScaleY = 1;
		}

		public override string ToString() {
			return Name;
		}
	}

	public class Bone
	{
		public BoneData Data { get; private set; }
		public Bone Parent { get; private set; }
		public float X { get; set; }
		public float Y { get; set; }
		public float Rotation { get; set; }
		public float ScaleX { get; set; }
		public float ScaleY { get; set; }
		public float WorldX { get; private set; }
		public float WorldY { get; private set; }
		public float WorldRotation { get; private set; }
		public float WorldScaleX { get; private set; }
		public float WorldScaleY { get; private set; }

		public Bone(BoneData data, Bone parent) {
			Data = data;
			Parent = parent;
			SetToSetupPose();
		}

		public void SetToSetupPose() {
			X = Data.X;
			Y = Data.Y;
			Rotation = Data.Rotation;
			ScaleX = Data.ScaleX;
			ScaleY = Data.ScaleY;
		}

		/// <summary>Computes the world transform from the parent's; the parent must be done first.</summary>
		public void UpdateWorldTransform(bool flipX, bool flipY) {
			// Unlike the Spine runtime, there is no inherit-rotation or inherit-scale switch here,
			// so a child always takes both its parent's world rotation and world scale.
			if (Parent != null) {
				float rad = Parent.WorldRotation * Mathf.Deg2Rad;
				float cos = (float)Math.Cos(rad), sin = (float)Math.Sin(rad);
				float x = X * Parent.WorldScaleX, y = Y * Parent.WorldScaleY;
				WorldX = Parent.WorldX + x * cos - y * sin;
				WorldY = Parent.WorldY + x * sin + y * cos;
				WorldScaleX = Parent.WorldScaleX * ScaleX;
				WorldScaleY = Parent.WorldScaleY * ScaleY;
				WorldRotation = Parent.WorldRotation + Rotation;
			} else {
				WorldX = flipX ? -X : X;
				WorldY = flipY ? -Y : Y;
				WorldScaleX = ScaleX;
				WorldScaleY = ScaleY;
				WorldRotation = flipX != flipY ? -Rotation : Rotation;
				if (flipX) {
					WorldScaleX = -WorldScaleX;
				}
				if (flipY) {
					WorldScaleY = -WorldScaleY;
				}
			}
		}

		public override string ToString() {
			return Data.Name;
		}
	}

	public class SlotData
	{
		public string Name { get; private set; }
		public BoneData BoneData { get; private set; }
		public float R { get; set; }
		public float G { get; set; }
		public float B { get; set; }
		public float A { get; set; }
		public string AttachmentName { get; set; }
		public BlendMode BlendMode { get; set; }

		public SlotData(string name, BoneData boneData) {
			if (name == null) throw new ArgumentNullException("name");
			Name = name;
			BoneData = boneData;
			R = G = B = A = 1;
		}

		public override string ToString() {
			return Name;
		}
	}

	public class Slot
	{
		public SlotData Data { get; private set; }
		public Bone Bone { get; private set; }
		public float R { get; set; }
		public float G { get; set; }
		public float B { get; set; }
		public float A { get; set; }

		public Slot(SlotData data, Bone bone) {
			Data = data;
			Bone = bone;
			SetToSetupPose();
		}

		/// <summary>
		/// Only the colour goes back to setup here; the Spine runtime's slot also puts back its
		/// setup attachment.
		/// </summary>
		public void SetToSetupPose() {
			R = Data.R;
			G = Data.G;
			B = Data.B;
			A = Data.A;
		}

		public void SetColor(Color color) {
			R = color.r;
			G = color.g;
			B = color.b;
			A = color.a;
		}

		public override string ToString() {
			return Data.Name;
		}
	}

	public class EventData
	{
		public string Name { get; private set; }
		public int Int { get; set; }
		public float Float { get; set; }
		public string String { get; set; }

		public EventData(string name) {
			if (name == null) throw new ArgumentNullException("name");
			Name = name;
		}

		public override string ToString() {
			return Name;
		}
	}

	public class Event
	{
		public EventData Data { get; private set; }
		/// <summary>The animation time at which the event fires.</summary>
		public float Time { get; set; }
		public int Int { get; set; }
		public float Float { get; set; }
		public string String { get; set; }

		public Event(EventData data) : this(0, data) {
		}

		public Event(float time, EventData data) {
			Data = data;
			Time = time;
			Int = data.Int;
			Float = data.Float;
			String = data.String;
		}

		public override string ToString() {
			return Data.Name;
		}
	}

	public class SkeletonData
	{
		public string Name { get; set; }
		public ExposedList<BoneData> Bones { get; private set; }
		public ExposedList<SlotData> Slots { get; private set; }
		public ExposedList<EventData> Events { get; private set; }
		public ExposedList<Animation> animations = new ExposedList<Animation>();
		/// <summary>A skeleton whose art is missing: every clip asked for is an empty clip with no events.</summary>
		public bool Blank { get; set; }

		public ExposedList<Animation> Animations {
			get { return animations; }
		}

		public SkeletonData() {
			Bones = new ExposedList<BoneData>();
			Slots = new ExposedList<SlotData>();
			Events = new ExposedList<EventData>();
		}

		/// <summary>
		/// A null name gives null in this stub, as in the other Find methods of this file, where
		/// the Spine runtime throws ArgumentNullException.
		/// </summary>
		public BoneData FindBone(string boneName) {
			return Bones.Find(b => b.Name == boneName);
		}

		public SlotData FindSlot(string slotName) {
			return Slots.Find(s => s.Name == slotName);
		}

		public EventData FindEvent(string eventName) {
			return Events.Find(e => e.Name == eventName);
		}

		/// <summary>Null when the skeleton has no animation of that name (a blank skeleton makes it, empty).</summary>
		public Animation FindAnimation(string animationName) {
			Animation found = animations.Find(a => a.name == animationName);
			// A blank skeleton adds and returns an empty zero-length clip for any unknown name,
			// where the Spine runtime gives null.
			if (found == null && Blank && animationName != null) {
				found = new Animation(animationName, null, 0);
				animations.Add(found);
			}
			return found;
		}

		public override string ToString() {
			return Name ?? base.ToString();
		}
	}

	public class Skeleton
	{
		public SkeletonData Data { get; private set; }
		public ExposedList<Bone> Bones { get; private set; }
		public ExposedList<Slot> Slots { get; private set; }
		public float R { get; set; }
		public float G { get; set; }
		public float B { get; set; }
		public float A { get; set; }
		public float Time { get; set; }
		public float X { get; set; }
		public float Y { get; set; }
		public bool FlipX { get; set; }
		public bool FlipY { get; set; }

		public Skeleton(SkeletonData data) {
			if (data == null) throw new ArgumentNullException("data");
			Data = data;
			Bones = new ExposedList<Bone>(data.Bones.Count);
			foreach (BoneData boneData in data.Bones) {
				Bone parent = boneData.Parent == null ? null : Bones[data.Bones.IndexOf(boneData.Parent)];
				Bones.Add(new Bone(boneData, parent));
			}
			Slots = new ExposedList<Slot>(data.Slots.Count);
			foreach (SlotData slotData in data.Slots) {
				Slots.Add(new Slot(slotData, Bones[data.Bones.IndexOf(slotData.BoneData)]));
			}
			R = G = B = A = 1;
			UpdateWorldTransform();
		}

		/// <summary>Bones are kept parent before child, so one pass in order is enough.</summary>
		public void UpdateWorldTransform() {
			foreach (Bone bone in Bones) {
				bone.UpdateWorldTransform(FlipX, FlipY);
			}
		}

		public void SetToSetupPose() {
			SetBonesToSetupPose();
			SetSlotsToSetupPose();
		}

		public void SetBonesToSetupPose() {
			foreach (Bone bone in Bones) {
				bone.SetToSetupPose();
			}
		}

		public void SetSlotsToSetupPose() {
			foreach (Slot slot in Slots) {
				slot.SetToSetupPose();
			}
		}

		public Bone FindBone(string boneName) {
			return Bones.Find(b => b.Data.Name == boneName);
		}

		public Slot FindSlot(string slotName) {
			return Slots.Find(s => s.Data.Name == slotName);
		}

		/// <summary>Tints the whole skeleton.</summary>
		public void SetColor(Color color) {
			R = color.r;
			G = color.g;
			B = color.b;
			A = color.a;
		}

		public void Update(float delta) {
			Time += delta;
		}

		public override string ToString() {
			return Data.Name ?? base.ToString();
		}
	}
}
