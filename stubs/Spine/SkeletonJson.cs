// Replacement for the Spine runtime's JSON skeleton reader: reads the bones, slots, events and
// animations of an exported skeleton. Of an animation it keeps the duration (its last key) and
// its event keys; bone, slot and mesh keys are not applied, since nothing is drawn.
using System;
using System.Globalization;
using System.Text.Json;

namespace Spine
{
	public static class SkeletonJson
	{
		public static SkeletonData ReadSkeletonData(string json, string name, float scale) {
			var data = new SkeletonData { Name = name };
			using (JsonDocument document = JsonDocument.Parse(json)) {
				JsonElement root = document.RootElement;
				JsonElement list;
				// Only bones, slots, events and animations are read: the skins and attachments
				// that the Spine runtime's reader also loads are ignored, so a slot keeps just its
				// setup attachment name and never gets an attachment object.
				if (root.TryGetProperty("bones", out list)) {
					foreach (JsonElement b in list.EnumerateArray()) {
						string parentName = GetString(b, "parent", null);
						BoneData parent = parentName == null ? null : data.FindBone(parentName);
						if (parentName != null && parent == null) throw new FormatException("Parent bone not found: " + parentName);
						var bone = new BoneData(GetString(b, "name", null), parent);
						bone.Length = GetFloat(b, "length", 0) * scale;
						bone.X = GetFloat(b, "x", 0) * scale;
						bone.Y = GetFloat(b, "y", 0) * scale;
						bone.Rotation = GetFloat(b, "rotation", 0);
						bone.ScaleX = GetFloat(b, "scaleX", 1);
						bone.ScaleY = GetFloat(b, "scaleY", 1);
						data.Bones.Add(bone);
					}
				}
				if (root.TryGetProperty("slots", out list)) {
					foreach (JsonElement s in list.EnumerateArray()) {
						string boneName = GetString(s, "bone", null);
						BoneData bone = data.FindBone(boneName);
						if (bone == null) throw new FormatException("Slot bone not found: " + boneName);
						var slot = new SlotData(GetString(s, "name", null), bone);
						string color = GetString(s, "color", null);
						if (color != null) {
							slot.R = ToColor(color, 0);
							slot.G = ToColor(color, 1);
							slot.B = ToColor(color, 2);
							slot.A = ToColor(color, 3);
						}
						slot.AttachmentName = GetString(s, "attachment", null);
						BlendMode blend;
						if (Enum.TryParse(GetString(s, "blend", "normal"), true, out blend)) {
							slot.BlendMode = blend;
						}
						data.Slots.Add(slot);
					}
				}
				if (root.TryGetProperty("events", out list)) {
					foreach (JsonProperty e in list.EnumerateObject()) {
						var eventData = new EventData(e.Name);
						eventData.Int = (int)GetFloat(e.Value, "int", 0);
						eventData.Float = GetFloat(e.Value, "float", 0);
						eventData.String = GetString(e.Value, "string", null);
						data.Events.Add(eventData);
					}
				}
				if (root.TryGetProperty("animations", out list)) {
					foreach (JsonProperty a in list.EnumerateObject()) {
						data.animations.Add(ReadAnimation(a.Name, a.Value, data));
					}
				}
			}
			return data;
		}

		static Animation ReadAnimation(string name, JsonElement map, SkeletonData data) {
			var timelines = new ExposedList<Timeline>();
			JsonElement keys;
			if (map.TryGetProperty("events", out keys)) {
				var timeline = new EventTimeline();
				foreach (JsonElement key in keys.EnumerateArray()) {
					string eventName = GetString(key, "name", null);
					EventData eventData = data.FindEvent(eventName);
					if (eventData == null) throw new FormatException("Event not found: " + eventName);
					var e = new Event(GetFloat(key, "time", 0), eventData);
					e.Int = (int)GetFloat(key, "int", eventData.Int);
					e.Float = GetFloat(key, "float", eventData.Float);
					e.String = GetString(key, "string", eventData.String);
					timeline.Add(e);
				}
				timelines.Add(timeline);
			}
			return new Animation(name, timelines, LastKeyTime(map));
		}

		/// <summary>The largest "time" of any key anywhere in the animation.</summary>
		static float LastKeyTime(JsonElement element) {
			float last = 0;
			if (element.ValueKind == JsonValueKind.Object) {
				foreach (JsonProperty p in element.EnumerateObject()) {
					if (p.Name == "time" && p.Value.ValueKind == JsonValueKind.Number) {
						last = Math.Max(last, p.Value.GetSingle());
					} else {
						last = Math.Max(last, LastKeyTime(p.Value));
					}
				}
			} else if (element.ValueKind == JsonValueKind.Array) {
				foreach (JsonElement e in element.EnumerateArray()) {
					last = Math.Max(last, LastKeyTime(e));
				}
			}
			return last;
		}

		static string GetString(JsonElement map, string key, string defaultValue) {
			JsonElement value;
			return map.TryGetProperty(key, out value) && value.ValueKind == JsonValueKind.String ? value.GetString() : defaultValue;
		}

		static float GetFloat(JsonElement map, string key, float defaultValue) {
			JsonElement value;
			return map.TryGetProperty(key, out value) && value.ValueKind == JsonValueKind.Number ? value.GetSingle() : defaultValue;
		}

		/// <summary>One channel of an "rrggbbaa" colour, 0 to 1.</summary>
		static float ToColor(string hex, int index) {
			if (hex.Length != 8) throw new FormatException("Color hexadecimal length must be 8, received: " + hex);
			return int.Parse(hex.Substring(index * 2, 2), NumberStyles.HexNumber) / 255f;
		}
	}
}
