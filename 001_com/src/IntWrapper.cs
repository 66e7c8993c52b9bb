/// <summary>
/// An int held in an object, compared by its value, for keys and weak references.
/// </summary>
public class IntWrapper {
	public readonly int value;

	public IntWrapper(int value) {
		this.value = value;
	}

	public static IntWrapper ValueOf(int value) {
		return new IntWrapper(value);
	}

	public override bool Equals(object obj) {
		IntWrapper other = obj as IntWrapper;
		return other != null && other.value == value;
	}

	public override int GetHashCode() {
		return value;
	}

	public override string ToString() {
		return value.ToString();
	}
}
