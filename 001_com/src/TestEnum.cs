/*
 * A component exposing a TestEnum field, and a serializable enum-like class whose single value A
 * has number 0; the base receives the name first.
 */
using System;

public class TestEnumClass : UnityEngine.MonoBehaviour 
{
    public TestEnum sort = TestEnum.A;
}
[Serializable] public class TestEnum : EnumClass<TestEnum>
{
    public static readonly TestEnum A = new TestEnum(0, "A");

    public TestEnum() {}
    private TestEnum(int no, string s) : base(s, no) {}
}
